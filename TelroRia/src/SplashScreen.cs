/*
 * Keeps at most one wait form. Show closes the previous one, creates the given type and paints it
 * at once; Close closes it and clears the field.
 */
using System;
using System.Windows.Forms;

namespace TelroRia
{
    /// <summary>
    /// 等待窗体：显示后立即绘制，不阻塞调用者
    /// </summary>
    static class SplashScreen
    {
        private static Form splash;

        public static void Show(Type formType)
        {
            Close();
            splash = (Form)Activator.CreateInstance(formType);
            splash.Show();
            splash.Refresh();
        }

        public static void Close()
        {
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
        }
    }
}
