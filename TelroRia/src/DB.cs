using System;
using System.IO;
using System.Text;

namespace TelroRia
{
    class DB
    {
        /// <summary>
        /// 在桌面创建快捷方式（Internet Shortcut .url 文件）
        /// </summary>
        /// <param name="name">快捷方式名称</param>
        /// <param name="target">目标程序</param>
        /// <param name="description">说明</param>
        /// <param name="icon">图标文件</param>
        public static void CreateShortcutOnDesktop(string name, string target, string description, string icon)
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Directory.CreateDirectory(desktop);
            // new Uri throws UriFormatException for a relative target, so the target must be an
            // absolute path or URL.
            string[] lines = { "[InternetShortcut]", "URL=" + new Uri(target).AbsoluteUri, "IconFile=" + icon, "IconIndex=0" };
            File.WriteAllLines(Path.Combine(desktop, name + ".url"), lines, Encoding.UTF8);
        }
    }
}
