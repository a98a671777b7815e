/*
 * Test helpers that put the database and the program's files into a known state, open the main
 * window, click grid cells and read private fields. Reset empties three tables, reloads
 * sample.sql, optionally adds the device's registration row, and rewrites or deletes the config
 * and helper files. It also points TELRORIA_OPEN_LOG at a temp file that ReadOpenLog later waits
 * for.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PubDbMethod;
using TelroRia;

namespace Tests
{
    /// <summary>
    /// The test database (telroria_test) with the sample rows of stubs/sample.sql, and the program's
    /// files beside the runner, where Application.StartupPath points.
    /// </summary>
    static class App
    {
        public const string Device = "YQZS-DEMO-0001";
        /// <summary>Where Windows of this machine's width keeps the Aisino software's registry keys.</summary>
        public static readonly string Alritec = Environment.Is64BitOperatingSystem ? "SOFTWARE\\WOW6432Node\\Alritec" : "SOFTWARE\\Alritec";
        public static readonly string OpenLog = Path.Combine(Path.GetTempPath(), "telroria-test-open.log");

        public static string File(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        /// <summary>Fresh sample rows and files; registered: the device has its IT_YQZS_Register row.</summary>
        public static void Reset(bool registered)
        {
            // Emptying these tables first stops rows left by earlier tests from mixing with the
            // reloaded sample rows.
            foreach (string table in new[] { "IT_YQZS_Register", "IT_YQZS_Quest", "IT_YQZS_ANSW" })
            {
                MysqlOperate.getmysqlcom("DELETE FROM " + table);
            }
            // The four ".." steps climb from the runner's base directory to the folder that holds
            // stubs.
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "sample.sql");
            MysqlOperate.getmysqlcom(System.IO.File.ReadAllText(sample));
            if (registered)
            {
                MysqlOperate.getmysqlcom("insert into IT_YQZS_Register(RegDiskID,RegAlritec,RegAera,RegCan,RegTel,RegDate,RegStatue) values (@p0,'1234567890','郑州','张三','13800000000','2026-12-01','正常')", Device);
            }
            System.IO.File.WriteAllLines(File("Config_Other.ini"), new[] { "1234567890", "郑州", "张三", "13800000000" });
            System.IO.File.WriteAllText(File("Config_Base.ini"), Device);
            // Deleting these files makes each test start without them; File.Delete does not throw
            // when a file is already absent.
            foreach (string name in new[] { "Config_Url.ini", "Sun.exe", "RegisterDllAndOcx.bat", "ie11.reg" })
            {
                System.IO.File.Delete(File(name));
            }
            System.IO.File.Delete(OpenLog);
            Environment.SetEnvironmentVariable("TELRORIA_OPEN_LOG", OpenLog);
            // Clearing this static keeps a disk ID from an earlier test out of the next one.
            Parmert.StrCustomerDiskID = "";
        }

        /// <summary>Makes and loads the main window as Program.Main does.</summary>
        public static FrmMain Open(out Modal load)
        {
            FrmMain form = new FrmMain();
            load = Modal.Run(form.Show);
            return form;
        }

        public static FrmMain Open()
        {
            Modal load;
            return Open(out load);
        }

        public static T Get<T>(object form, string field)
        {
            return (T)Modal.Field(form, field);
        }

        public static object Scalar(string sql, params object[] values)
        {
            return MysqlOperate.getmysqlScalar(sql, values);
        }

        /// <summary>Clicks a grid cell as the user would.</summary>
        public static Modal Click(FrmMain form, string grid, int column, int row, params Action<Form>[] steps)
        {
            // The handler is found by name, so grid "Grid1" calls the form's Grid1_CellClick with
            // the given column and row.
            return Modal.Run(() => Modal.Call(form, grid + "_CellClick", new DataGridViewCellEventArgs(column, row)), steps);
        }

        public static string ReadOpenLog()
        {
            // Polls up to 50 times at 100 ms, about five seconds, then reads; a log that never
            // appears makes ReadAllText throw FileNotFoundException.
            for (int i = 0; i < 50 && !System.IO.File.Exists(OpenLog); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            return System.IO.File.ReadAllText(OpenLog);
        }
    }
}
