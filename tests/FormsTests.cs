/*
 * Drives the forms end to end against the test database and registry. Each test resets the
 * application state, opens FrmMain, invokes its handlers by name and answers the modal dialogs
 * that follow through Modal callbacks. The tests cover downloading a tool, answering, asking and
 * adopting questions, backup and restore of a product's data, and the Function helpers, which are
 * called by reflection. Assertions read both the captured message-box text and the resulting
 * database rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using PubDbMethod;
using TelroRia;
using Xunit;

namespace Tests
{
    public class FormsTests
    {
        public FormsTests()
        {
            // xUnit builds a new instance per test, so every test starts from the reset state.
            App.Reset(true);
        }

        [Fact]
        public void TheDownloadWindowSavesTheToolBesideTheProgram()
        {
            // The body is 3000 bytes cycling through 0 to 6, so both the length and the content
            // are checked.
            byte[] body = Enumerable.Range(0, 3000).Select(i => (byte)(i % 7)).ToArray();
            // Points the tool's download row at a locally served copy of the body.
            MysqlOperate.getmysqlcom("update IT_YQZS_SoftInfo set SoftUrl=@p0 where SoftName='远程协助工具'", PubMethodTests.Serve(body));
            FrmMain main = App.Open();
            // Sun.exe is absent after the reset, so the click opens FrmLoadFile instead of
            // starting a process.
            Modal.Call(main, "pictureBox2_Click_1");
            FrmLoadFile download = Application.OpenForms.OfType<FrmLoadFile>().Single();
            Modal done = Modal.Run(() => App.Get<Button>(download, "button1").PerformClick());
            Assert.Equal(body, File.ReadAllBytes(App.File("Sun.exe")));
            // After a full download, both size labels read 3000 bytes and the percentage reads
            // 100%.
            Assert.Equal(new[] { "3000字节", "3000字节", "100%" }, new[] { "skinLabel4", "skinLabel5", "skinLabel6" }.Select(l => App.Get<Control>(download, l).Text));
            Assert.Equal(3000, App.Get<ProgressBar>(download, "progressBar1").Value);
            Assert.Equal("下载完成，文件保存在：" + App.File("Sun.exe"), done.Text);
            download.Dispose();
            main.Dispose();
        }

        /// <summary>
        /// Seeds a second user OTHER and one question with a reward of 5 by asker. Unless answerer
        /// is null, it also adds an answer by answerer to every question, and only this one exists.
        /// It then loads the main question grid.
        /// </summary>
        private static FrmMain Questions(string asker, string answerer)
        {
            MysqlOperate.getmysqlcom("insert into IT_YQZS_Register(RegDiskID,RegCan,RegStatue) values ('OTHER','李四','正常')");
            MysqlOperate.getmysqlcom("insert into IT_YQZS_Quest(QATitle,QAContent,QAJF,QADiskID,QADate,QAStatue,ExpID) values ('报表取数','取数公式报错',5,@p0,now(),'正常','')", asker);
            if (answerer != null)
            {
                MysqlOperate.getmysqlcom("insert into IT_YQZS_ANSW(ANQAID,ANDiskID,ANContent) select QAID,@p0,'检查公式' from IT_YQZS_Quest", answerer);
            }
            FrmMain main = App.Open();
            Modal.Call(main, "button2_Click");
            return main;
        }

        [Fact]
        public void AnAnswerIsSavedAndAnEmptyOneRefused()
        {
            FrmMain main = Questions("OTHER", null);
            // Switches the current user to the test device, so the stored answer's ANDiskID can be
            // checked against it.
            Parmert.StrCustomerDiskID = App.Device;
            Modal empty = App.Click(main, "skinDataGridView1", 1, 0, form =>
            {
                Assert.Equal("问题标题：报表取数", App.Get<Control>(form, "skinLabel1").Text);
                Modal.Fill("button1", "textBox2", " ")(form);
                form.Close();
            });
            Assert.Equal("回答内容不能为空！", empty.Text);
            // The refused blank answer writes nothing.
            Assert.Equal(0L, App.Scalar("select count(*) from IT_YQZS_ANSW"));

            Modal saved = App.Click(main, "skinDataGridView1", 1, 0, Modal.Fill("button1", "textBox2", "检查取数公式"));
            Assert.Equal("回答提交成功", saved.Text);
            // The stored answer carries the answering device and the text as typed.
            Assert.Equal(new object[] { App.Device, "检查取数公式" }, MysqlOperate.getmysqldata("select ANDiskID,ANContent from IT_YQZS_ANSW where ANQAID=(select QAID from IT_YQZS_Quest)").Tables[0].Rows[0].ItemArray);
            main.Dispose();
        }

        [Fact]
        public void ARewardAboveThePointsIsRefused()
        {
            FrmMain main = App.Open();
            // The tab handler is run and tab 2 is selected before button5_Click_1, which opens the
            // question form.
            Modal.Call(main, "skinTabControl1_SelectedIndexChanged");
            App.Get<CCWin.SkinControl.SkinTabControl>(main, "skinTabControl1").SelectedIndex = 2;
            Modal refused = Modal.Run(() => Modal.Call(main, "button5_Click_1"), form =>
            {
                Modal.Fill("button1", "textBox1", "标题", "textBox2", "内容", "textBox3", "51")(form);
                form.Close();
            });
            // The reset user has 50 points, so 51 is out of range; the first captured message is
            // the warning.
            Assert.Equal("悬赏积分只能是0到50之间的整数！", refused.Messages[0]);
            Assert.Equal(0L, App.Scalar("select count(*) from IT_YQZS_Quest"));
            // Neither the question insert nor the points deduction happened.
            Assert.Equal(50, App.Scalar("select RegPoint from IT_YQZS_Register"));
            main.Dispose();
        }

        private static bool CanAdopt(FrmMain main)
        {
            // Starts true, so if no detail form opens, the callers' Assert.False fails.
            bool canAdopt = true;
            App.Click(main, "skinDataGridView1", 0, 0, form =>
            {
                canAdopt = App.Get<Button>(form, "button1").Visible;
                form.Close();
            });
            return canAdopt;
        }

        [Fact]
        public void TheAskerAdoptsAnAnswerAndItsAnswererGetsTheReward()
        {
            FrmMain main = Questions(App.Device, "OTHER");
            Modal adopted = App.Click(main, "skinDataGridView1", 0, 0, form =>
            {
                DataGridView answers = App.Get<DataGridView>(form, "skinDataGridView1");
                Assert.False(answers.Columns["anid"].Visible);
                Assert.Equal("检查公式", answers.Rows[0].Cells["回复结果"].Value);
                Assert.True(App.Get<Button>(form, "button1").Visible);
                App.Get<Button>(form, "button1").PerformClick();
            });
            Assert.Equal("采纳成功，悬赏积分已转给回复者", adopted.Text);
            // The joined row shows the question closed for OTHER, the answer adopted and
            // time-stamped, and OTHER's points at 55 after the 5-point reward.
            Assert.Equal(new object[] { "完成", "OTHER", "采纳", 55 }, MysqlOperate.getmysqldata("select QACN,QACustomer,ANState,RegPoint from IT_YQZS_Quest,IT_YQZS_ANSW,IT_YQZS_Register where RegDiskID='OTHER' and ANDateTime is not null").Tables[0].Rows[0].ItemArray);

            // Reloading with the closed filter shows the answerer's name, and a closed question no
            // longer offers adoption, even to its asker.
            App.Get<ComboBox>(main, "skinComboBox1").Text = "已结";
            Modal.Call(main, "button2_Click");
            Assert.Equal("李四", App.Get<DataGridView>(main, "skinDataGridView1").Rows[0].Cells["回复人"].Value);
            Assert.False(CanAdopt(main));
            main.Dispose();
        }

        [Fact]
        public void OnlyTheAskerCanAdopt()
        {
            // Here the device only answered; the asker is OTHER.
            FrmMain main = Questions("OTHER", App.Device);
            Assert.False(CanAdopt(main));
            main.Dispose();
        }

        [Fact]
        public void BackupAndRestoreTheInstalledSoftwaresData()
        {
            // A unique temp root keeps parallel or repeated runs apart.
            string root = Path.Combine(Path.GetTempPath(), "telroria-backup-" + Guid.NewGuid().ToString("N"));
            string install = Path.Combine(root, "A3"), backups = Path.Combine(root, "backups");
            Directory.CreateDirectory(Path.Combine(install, "data"));
            Directory.CreateDirectory(backups);
            File.WriteAllText(Path.Combine(install, "data", "zt001.mdb"), "账套");
            // Registers a fake install under App.Alritec, so the backup form lists it as A3DATA.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(App.Alritec + "\\A3"))
            {
                key.SetValue("VERSION", "A3 3.0");
                key.SetValue("INSTALL_PATH", install);
            }
            FrmMain main = new FrmMain();
            try
            {
                // PickFolder answers the folder dialog that button1 opens, choosing the backup
                // root.
                Modal backup = Modal.Run(() => Modal.Call(main, "pictureBox16_Click"), form =>
                {
                    Assert.Equal("账套备份", form.Text);
                    Assert.Equal("A3DATA", App.Get<ComboBox>(form, "comboBox1").Text);
                    App.Get<Button>(form, "button1").PerformClick();
                    form.Close();
                }, Modal.PickFolder(backups));
                string saved = Directory.GetDirectories(backups).Single();
                // The backup is a new folder named after the product and today's date.
                Assert.StartsWith("A3DATA_" + DateTime.Now.ToString("yyyyMMdd"), Path.GetFileName(saved));
                Assert.Equal("账套备份成功，备份目录：" + saved, backup.Text);
                Assert.Equal("账套", File.ReadAllText(Path.Combine(saved, "data", "zt001.mdb")));

                // Damages the data file so that the restore has something to overwrite.
                File.WriteAllText(Path.Combine(install, "data", "zt001.mdb"), "坏了");
                Modal restore = Modal.Run(() => Modal.Call(main, "pictureBox10_Click"), form =>
                {
                    App.Get<Button>(form, "button1").PerformClick();
                    form.Close();
                }, Modal.PickFolder(saved));
                Assert.Equal("账套恢复成功，恢复目录：" + install, restore.Text);
                Assert.Equal("账套", File.ReadAllText(Path.Combine(install, "data", "zt001.mdb")));
            }
            finally
            {
                // Cleanup runs even on failure, so later tests see no installed product.
                Registry.LocalMachine.DeleteSubKeyTree(App.Alritec);
                Directory.Delete(root, true);
            }
            // With the key removed, the backup window reports that no product is installed.
            Modal none = Modal.Run(() => Modal.Call(main, "pictureBox16_Click"), form => form.Close());
            Assert.Equal("当前电脑尚未安装任何版本Aisino管理软件！", none.Text);
            main.Dispose();
        }

        private static object Helper(string name, params object[] args)
        {
            // GetMethods lists public methods only, and Invoke with a null target needs the match
            // to be static. Overloads are told apart by parameter count.
            return typeof(FrmMain).Assembly.GetType("TelroRia.Function").GetMethods().Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(null, args);
        }

        [Fact]
        public void FunctionHelpersSplitFindSumAndExport()
        {
            // Splitting on ';' yields each piece, and a string without the separator comes back as
            // one item.
            Assert.Equal(new object[] { "a", "bc", "d" }, ((ArrayList)Helper("ReturnListString", "a;bc;d", ";")).ToArray());
            Assert.Equal(new object[] { "abc" }, ((ArrayList)Helper("ReturnListString", "abc", ";")).ToArray());
            // "ef" is found at index 4; a missing substring gives -1.
            Assert.Equal(4, Helper("GetNewChar", "abcdef", "ef", 2));
            Assert.Equal(-1, Helper("GetNewChar", "abcdef", "xy", 2));

            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("xz", "xz");
            grid.Columns.Add("djh", "djh");
            grid.Columns.Add("je", "je");
            grid.Rows.Add("True", "D1", "5");
            grid.Rows.Add("True", "D2", "7");
            grid.Rows.Add("False", "D1", "100");
            // Only the two checked rows count and both codes are listed, so 5 + 7 = 12; the
            // unchecked D1 row of 100 is skipped.
            Assert.Equal(12m, Helper("OperateDataGreiViewEqualRow", grid, 0, 2, 1, new List<string> { "D1", "D2" }));

            string path = Path.Combine(Path.GetTempPath(), "telroria-export-" + Guid.NewGuid().ToString("N") + ".xls");
            // Pre-filling 5000 characters shows that the export replaces the whole file rather
            // than writing over its start.
            File.WriteAllText(path, new string('x', 5000));
            DataTable table = new DataTable();
            table.Columns.Add("名称");
            table.Rows.Add("笔");
            DataSet data = new DataSet();
            data.Tables.Add(table);
            Modal done = Modal.Run(() => Helper("ExFilePragramer", data, "清单"), Modal.SaveAs(path));
            Assert.Contains("清单数据导出成功", done.Messages);
            // The file is UTF-16 text: the title line, then the header and the row, each cell
            // followed by a tab.
            Assert.Equal(new[] { "清单", "名称\t", "笔\t" }, File.ReadAllLines(path, Encoding.Unicode));
            File.Delete(path);
        }
    }
}
