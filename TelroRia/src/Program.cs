/*
 * Sets time and date formats for the system default locale, then starts the main form only when no
 * other copy of the program holds the same named mutex. The format change runs first and always,
 * even when a second copy then stops without opening its form.
 */
using PubMethod;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace TelroRia
{
    static class Program
    {
        /// <summary>
        /// 设置显示格式
        /// </summary>
        public const int LOCALE_SLONGDATE = 0x20;  //长日期格式
        public const int LOCALE_SSHORTDATE = 0x1F;  //短日期格式
        public const int LOCALE_STIME = 0x1003;    //时间格式

        [DllImport("kernel32.dll", EntryPoint = "GetSystemDefaultLCID")]
        public static extern int GetSystemDefaultLCID();
        [DllImport("kernel32.dll", EntryPoint = "SetLocaleInfoA")]
        public static extern int SetLocaleInfo(
            int Locale,
            int LCType,
            string lpLCData
        );
        public static void SetDateTimeFormat()
        {
            try
            {
                int lcid = GetSystemDefaultLCID();
                // These calls change locale settings for the whole system, not only this process;
                // times then read like 14:05:09.
                SetLocaleInfo(lcid, LOCALE_STIME, "HH:mm:ss");
                SetLocaleInfo(lcid, LOCALE_SSHORTDATE, "yyyy-MM-dd");
                SetLocaleInfo(lcid, LOCALE_SLONGDATE, "yyyy-MM-dd");
            }
            catch (Exception ex)
            {
                // A failure is only written to the console, and startup goes on.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            SetDateTimeFormat();

            bool ret;
            // ret is true only when this call created the mutex, so a second launch gets false.
            Mutex mutex = new Mutex(true, "优企助手", out ret);
            if (ret)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FrmMain());
                // Runs only after Run returns, when the main form has closed.
                mutex.ReleaseMutex();
            }
            else
            {
                // A second launch shows this warning and exits without opening a form.
                MessageBox.Show("优企助手软件已经启动，请在电脑右下角查看！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
