/*
 * Drives the main window end to end and checks what it shows, what it writes to the database, the
 * config files and the desktop, and which programs it launches. The constructor's App.Reset
 * rebuilds the shared state before every test, and tests that need an unregistered device call
 * App.Reset(false) again first. App.Open shows the form, Select changes tabs and Modal.Call
 * invokes private handlers by name. Modal.Run collects the message boxes an action raises, so
 * their Text and Messages can be compared. A test that ends with the form still open disposes it
 * so no window carries into the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CCWin.SkinControl;
using TelroRia;
using Xunit;

namespace Tests
{
    public class FrmMainTests
    {
        /// <summary>
        /// The address the startup is expected to put in the address box and the address file when
        /// none was kept before.
        /// </summary>
        private const string DefaultAddress = "http://erp-portal.example/A6/pt/canvas?formid=a6login&shellsize=max";

        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each one; true
        /// gives the registered device that the startup test expects to see as activated.
        /// </summary>
        public FrmMainTests()
        {
            App.Reset(true);
        }

        /// <summary>
        /// Setting SelectedIndex raises the tab control's change event, which the tests rely on to
        /// fill that tab's grids and labels; index 6 ends the program.
        /// </summary>
        private static void Select(FrmMain form, int tab)
        {
            App.Get<SkinTabControl>(form, "skinTabControl1").SelectedIndex = tab;
        }

        private static DataGridView Grid(FrmMain form, string name)
        {
            return App.Get<DataGridView>(form, name);
        }

        /// <summary>
        /// Goes through Control so text boxes, combo boxes and labels share one reader; status
        /// strip labels are not controls, which is why Status exists.
        /// </summary>
        private static string Text(FrmMain form, string name)
        {
            return App.Get<Control>(form, name).Text;
        }

        private static string Status(FrmMain form, string name)
        {
            return App.Get<ToolStripStatusLabel>(form, name).Text;
        }

        [Fact]
        public void ProgramMainOpensTheMainWindowWithTheRegionsData()
        {
            // The shortcut is deleted first, so reading it afterwards proves this start wrote it.
            string shortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "优企助手-Aisino管理软件服务.url");
            File.Delete(shortcut);
            FrmMain shown = null;
            string[] seen = null;
            // Invokes the assembly's entry point the way a real start would. The callback runs
            // while the main window is up, reads everything it needs, then selects tab 6, which
            // lets the entry point return.
            Modal run = Modal.Run(() => typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null), form =>
            {
                shown = (FrmMain)form;
                // Read inside the callback because the form is disposed by the time Run returns.
                seen = new[] { Status(shown, "toolStripStatusLabel23"), Status(shown, "toolStripStatusLabel25"), Text(shown, "textBox1"), Text(shown, "textBox15"), Text(shown, "comboBox1"), Text(shown, "textBox5"), Text(shown, "textBox9"), Text(shown, "skinLabel6"), Text(shown, "skinComboBox2"), Text(shown, "skinComboBox1"), Grid(shown, "skinDataGridView2").Rows[0].Cells["运维工程师姓名"].Value.ToString(), Grid(shown, "skinDataGridView2").Columns["ServiceQQ"].Visible.ToString() };
                Select(shown, 6);
            });
            Assert.Empty(run.Messages);
            // Same order as the reads: both status labels, the registration fields and region, the
            // installed-version label, the address, the question filter default, the region's
            // first engineer and the hidden ServiceQQ column.
            Assert.Equal(new[] { "优企助手设备状态：已激活", "网络状态：正常", App.Device, "1234567890", "郑州", "张三", "13800000000", "尚未安装任何版本管理软件", DefaultAddress, "全部", "李工", "False" }, seen);
            Assert.Contains("Update.exe", File.ReadAllText(shortcut));
            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void ASecondCopyOnlyWarns()
        {
            // Owning the named mutex here makes the entry point find a running copy, so it is
            // expected only to show the already-started warning and return.
            bool created;
            using (Mutex mutex = new Mutex(true, "优企助手", out created))
            {
                Modal second = Modal.Run(() => typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null));
                Assert.Equal("优企助手软件已经启动，请在电脑右下角查看！", second.Text);
                // Released before the using disposes it because the mutex was created owned by
                // this thread; otherwise the next holder would find it abandoned.
                mutex.ReleaseMutex();
            }
        }

        [Fact]
        public void AMissingConfigEndsTheStartAndAnUnregisteredDeviceStartsWithTheKeptAddresses()
        {
            // Without Config_Other.ini the open shows the missing-config message and the form ends
            // up disposed.
            App.Reset(false);
            File.Delete(App.File("Config_Other.ini"));
            Modal load;
            FrmMain form = App.Open(out load);
            Assert.Equal("优企助手软件配置文件缺失！", load.Text);
            Assert.True(form.IsDisposed);

            // A second reset gives an unregistered device with two kept addresses; the address box
            // must list exactly the file's lines in order, and no message may appear.
            App.Reset(false);
            File.WriteAllLines(App.File("Config_Url.ini"), new[] { "http://a6.local/login", "http://a3.local/login" });
            form = App.Open(out load);
            Assert.Empty(load.Messages);
            Assert.Equal("优企助手设备状态：未激活", Status(form, "toolStripStatusLabel23"));
            Assert.Equal(new object[] { "http://a6.local/login", "http://a3.local/login" }, App.Get<ComboBox>(form, "skinComboBox2").Items.Cast<object>());
            form.Dispose();
        }

        [Fact]
        public void TheInstalledVersionsComeFromTheRegistry()
        {
            // Creates the version value under HKLM where the form looks when shown; the key is
            // removed before the assertions, so a failing assertion leaves nothing in the
            // registry.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(App.Alritec + "\\A6"))
            {
                key.SetValue("VERSION", "A6 6.0");
            }
            FrmMain form = new FrmMain();
            Modal.Run(form.Show);
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(App.Alritec);
            Assert.Equal("A6 6.0版本软件/", Text(form, "skinLabel6"));
            form.Dispose();
        }

        [Fact]
        public void ClosingHidesToTheTrayAndTheMenuShowsOrEnds()
        {
            // Closing is expected to hide the window to the tray instead of disposing it. A tray
            // double-click and the first menu item show it again, and the second menu item
            // disposes it.
            FrmMain form = App.Open();
            form.Close();
            Assert.False(form.Visible);
            Assert.False(form.IsDisposed);
            Modal.Call(form, "notifyIcon1_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(form.Visible);
            form.Close();
            Modal.Call(form, "toolStripMenuItem1_Click");
            Assert.True(form.Visible);
            Modal.Call(form, "toolStripMenuItem2_Click");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void EngineersShowTheirDetails()
        {
            // The engineers tab holds one row for the region; clicking its first cell shows a
            // details message whose lines are joined with Environment.NewLine.
            FrmMain form = App.Open();
            Select(form, 1);
            Assert.Equal(1, Grid(form, "skinDataGridView2").Rows.Count);
            Modal details = App.Click(form, "skinDataGridView2", 0, 0);
            Assert.Equal("详细信息" + Environment.NewLine + "姓名：李工" + Environment.NewLine + "0371-60000001" + Environment.NewLine + "擅长领域：A6财务软件安装与数据维护" + Environment.NewLine + "所在区域：郑州市金水区", details.Text);
            form.Dispose();
        }

        [Fact]
        public void PointsShowTheDevicesRegPoint()
        {
            // The points tab shows the RegPoint of this device's registration, which is 50 after
            // the reset.
            FrmMain form = App.Open();
            Select(form, 2);
            Assert.Equal("50", Text(form, "skinLabel36"));
            form.Dispose();
        }

        [Fact]
        public void SoftwareListsTheRegionsToolsAndOpensTheDownload()
        {
            FrmMain form = App.Open();
            // The software tab lists two tools for the region. Searching by the text narrows it to
            // the single matching row, and softID stays in the grid but hidden.
            Select(form, 3);
            Assert.Equal(2, Grid(form, "skinDataGridView3").Rows.Count);
            App.Get<SkinTextBox>(form, "skinTextBox2").SkinTxt.Text = "远程";
            Modal.Call(form, "button3_Click");
            DataGridView grid = Grid(form, "skinDataGridView3");
            Assert.Equal("远程协助工具", grid.Rows.Cast<DataGridViewRow>().Single().Cells["软件名称"].Value);
            Assert.False(grid.Columns["softID"].Visible);
            // Clicking a tool opens a FrmLoadFile, found through Application.OpenForms. The test
            // disposes it so it does not linger into later OpenForms lookups.
            App.Click(form, "skinDataGridView3", 0, 0);
            FrmLoadFile download = Application.OpenForms.OfType<FrmLoadFile>().Single();
            Assert.Equal("工具名称：远程协助工具", App.Get<Control>(download, "skinLabel1").Text);
            download.Dispose();
            form.Dispose();
        }

        [Fact]
        public void NoticesListAndOpenOne()
        {
            FrmMain form = App.Open();
            // The notices search keeps the backup notice. Clicking it opens a notice form whose
            // title, date label and body the callback reads before closing it.
            Select(form, 4);
            App.Get<SkinTextBox>(form, "skinTextBox3").SkinTxt.Text = "备份";
            Modal.Call(form, "button4_Click");
            Assert.Equal("年度账套备份提醒", Grid(form, "skinDataGridView4").Rows[0].Cells["通知标题"].Value);
            string[] shown = null;
            App.Click(form, "skinDataGridView4", 0, 0, notice =>
            {
                shown = new[] { App.Get<Control>(notice, "skinLabel1").Text, App.Get<Control>(notice, "skinLabel2").Text, App.Get<TextBox>(notice, "textBox1").Text };
                notice.Close();
            });
            Assert.Equal(new[] { "年度账套备份提醒", "发布日期：2026-12-01", "年底结账前请先在“在线求助”页备份账套数据。" }, shown);
            form.Dispose();
        }

        private static void Ask(string disk, string title, string content, string cn, string exp)
        {
            PubDbMethod.MysqlOperate.getmysqlcom("insert into IT_YQZS_Quest(QATitle,QAContent,QAJF,QADiskID,QADate,QACN,QAStatue,ExpID) values (@p0,@p1,5,@p2,now(),@p3,'正常',@p4)", title, content, disk, cn, exp);
        }

        /// <summary>
        /// Sets the status filter, owner box and search text, runs the search and returns the
        /// titles sorted, so the assertions do not depend on row order.
        /// </summary>
        private static string[] Search(FrmMain form, string status, bool mine, string text = "")
        {
            App.Get<ComboBox>(form, "skinComboBox1").Text = status;
            App.Get<CheckBox>(form, "skinCheckBox1").Checked = mine;
            App.Get<SkinTextBox>(form, "skinTextBox1").SkinTxt.Text = text;
            Modal.Call(form, "button2_Click");
            return Grid(form, "skinDataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["问题标题"].Value.ToString()).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void QuestionsFilterByStatusOwnerAndContent()
        {
            // Three questions come from this device (open, closed, and put to expert E01), and one
            // open question comes from another device.
            Ask(App.Device, "我的未结", "税控盘", null, "");
            Ask(App.Device, "我的已结", "报表", "完成", "");
            Ask(App.Device, "我问专家", "总账", null, "E01");
            Ask("OTHER", "别人的", "税控盘", null, "");
            FrmMain form = App.Open();
            // Without the owner box, questions put to an expert are left out. With it, only this
            // device's questions show, and the expert question counts as open. The text filter
            // matches content, so a word shared by two open questions returns both.
            Assert.Equal(new[] { "别人的", "我的已结", "我的未结" }, Search(form, "全部", false));
            Assert.Equal(new[] { "我的已结" }, Search(form, "已结", false));
            Assert.Equal(new[] { "别人的", "我的未结" }, Search(form, "未结", false));
            Assert.Equal(new[] { "别人的", "我的未结" }, Search(form, "全部", false, "税控"));
            Assert.Equal(new[] { "我的已结", "我的未结", "我问专家" }, Search(form, "全部", true));
            Assert.Equal(new[] { "我的已结" }, Search(form, "已结", true));
            Assert.Equal(new[] { "我的未结", "我问专家" }, Search(form, "未结", true));
            // The expert seat column shows the expert's name for the stored ExpID, and QAID is
            // kept hidden.
            Assert.Equal("王专家", Grid(form, "skinDataGridView1").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["问题标题"].Value.Equals("我问专家")).Cells["专家坐席"].Value);
            Assert.False(Grid(form, "skinDataGridView1").Columns["QAID"].Visible);

            // A quote in the search text is expected to raise the illegal-characters message.
            App.Get<SkinTextBox>(form, "skinTextBox1").SkinTxt.Text = "x' or 1=1";
            Assert.Equal("查询条件中存在非法字符，请修改后重新提交", Modal.Run(() => Modal.Call(form, "button2_Click")).Text);
            form.Dispose();
        }

        [Fact]
        public void AskingOpensTheQuestionFormThenRefreshesPointsAndList()
        {
            FrmMain form = App.Open();
            Select(form, 2);
            // Modal.Fill answers the question dialog by filling its three boxes and pressing
            // button1. Asking 20 points takes the device's 50 down to 30, and the new question is
            // expected at the top of the list.
            Modal asked = Modal.Run(() => Modal.Call(form, "button5_Click_1"), Modal.Fill("button1", "textBox1", "发票怎么作废", "textBox2", "当月发票作废步骤", "textBox3", "20"));
            Assert.Equal("问题提交成功", asked.Text);
            Assert.Equal("30", Text(form, "skinLabel36"));
            Assert.Equal("发票怎么作废", Grid(form, "skinDataGridView1").Rows[0].Cells["问题标题"].Value);
            form.Dispose();
        }

        [Fact]
        public void AnUnregisteredDeviceCannotAsk()
        {
            // After Reset(false) the device is unregistered, so both ways of asking, the ask
            // button and a click on an expert, are expected to refuse with the same message.
            App.Reset(false);
            FrmMain form = App.Open();
            Select(form, 2);
            Assert.Equal("该优企助手用户未注册，不能提问。", Modal.Run(() => Modal.Call(form, "button5_Click_1")).Text);
            App.Get<SkinTabControl>(form, "skinTabControl2").SelectedIndex = 1;
            Assert.Equal("该优企助手用户未注册，不能提问。", App.Click(form, "skinDataGridView5", 0, 0).Text);
            form.Dispose();
        }

        [Fact]
        public void ExpertsListAndTakeQuestionsWhenOnline()
        {
            FrmMain form = App.Open();
            Select(form, 2);
            // The experts list sits on inner tab 1 of skinTabControl2 and shows both experts with
            // Expid hidden; the second one is offline, and a click on it is refused.
            App.Get<SkinTabControl>(form, "skinTabControl2").SelectedIndex = 1;
            DataGridView experts = Grid(form, "skinDataGridView5");
            Assert.Equal(new object[] { "王专家", "赵专家" }, experts.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["专家姓名"].Value));
            Assert.False(experts.Columns["Expid"].Visible);
            Assert.Equal("所选专家离线，请选择其它专家咨询。", App.Click(form, "skinDataGridView5", 0, 1).Text);

            string said = null;
            // A click on the online expert opens the question form. The callback reads the expert
            // label, then answers the form directly with a Fill handler, asking zero points.
            App.Click(form, "skinDataGridView5", 0, 0, question =>
            {
                said = App.Get<Control>(question, "skinLabel5").Text;
                Modal.Fill("button1", "textBox1", "结转损益", "textBox2", "期末结转报错", "textBox3", "0")(question);
            });
            Assert.Equal("您的问题将提交给专家：王专家", said);
            Assert.Equal("E01", App.Scalar("select ExpID from IT_YQZS_Quest where QATitle='结转损益'"));
            form.Dispose();
        }

        /// <summary>
        /// Fills the five registration inputs, presses register and returns the captured message
        /// boxes.
        /// </summary>
        private static Modal Register(FrmMain form, string code, string card, string user, string tel, string region)
        {
            App.Get<TextBox>(form, "textBox1").Text = code;
            App.Get<TextBox>(form, "textBox15").Text = card;
            App.Get<TextBox>(form, "textBox5").Text = user;
            App.Get<TextBox>(form, "textBox9").Text = tel;
            App.Get<ComboBox>(form, "comboBox1").Text = region;
            return Modal.Run(() => Modal.Call(form, "button1_Click_1"));
        }

        [Fact]
        public void RegistrationChecksItsInputsThenRegistersOrUpdates()
        {
            App.Reset(false);
            FrmMain form = App.Open();
            // Each invalid input is refused with its own message: a quote in the user name, SQL
            // words in the phone, a blank name, and an unknown security-module code.
            Assert.Equal("航天信息管理软件使用人中有非法信息，请修改后重新提交", Register(form, App.Device, "1", "a'b", "1", "郑州").Text);
            Assert.Equal("航天信息管理软件使用人联系方式中有非法信息，请修改后重新提交", Register(form, App.Device, "1", "张三", "1 union select 1", "郑州").Text);
            Assert.Equal("航天信息管理软件使用人不能为空！", Register(form, App.Device, "1", " ", "1", "郑州").Text);
            Assert.Equal("优企助手安全模块识别码非法！", Register(form, "UNLISTED", "1", "张三", "1", "郑州").Text);

            // A first valid registration inserts one row with normal status and 50 points. It
            // rewrites Config_Other.ini as card, region, user and phone lines.
            Assert.Equal("数据处理成功", Register(form, App.Device, "998", "李四", "13900000000", "洛阳").Text);
            Assert.Equal(new object[] { "998", "洛阳", "李四", "13900000000", "正常", 50 }, PubDbMethod.MysqlOperate.getmysqldata("select RegAlritec,RegAera,RegCan,RegTel,RegStatue,RegPoint from IT_YQZS_Register where RegDiskID=@p0", App.Device).Tables[0].Rows[0].ItemArray);
            Assert.Equal(new[] { "998", "洛阳", "李四", "13900000000" }, File.ReadAllLines(App.File("Config_Other.ini")));

            // Status and points are changed directly to see what a second registration keeps. It
            // updates the same row in place: the entered fields change, status and points stay,
            // and the row count stays 1 (count(*) reads back as a long, hence 1L).
            PubDbMethod.MysqlOperate.getmysqlcom("update IT_YQZS_Register set RegStatue='停用',RegPoint=7");
            Assert.Equal("数据处理成功", Register(form, App.Device, "999", "王五", "13700000000", "开封").Text);
            Assert.Equal(new object[] { "999", "开封", "王五", "停用", 7, 1L }, PubDbMethod.MysqlOperate.getmysqldata("select RegAlritec,RegAera,RegCan,RegStatue,RegPoint,(select count(*) from IT_YQZS_Register) from IT_YQZS_Register where RegDiskID=@p0", App.Device).Tables[0].Rows[0].ItemArray);
            Assert.Equal(new[] { "999", "开封", "王五", "13700000000" }, File.ReadAllLines(App.File("Config_Other.ini")));
            form.Dispose();
        }

        [Fact]
        public void TheAisinoAddressIsKeptOnceOpenedInIeAndCleared()
        {
            FrmMain form = App.Open();
            ComboBox addresses = App.Get<ComboBox>(form, "skinComboBox2");
            // Opening the same address twice keeps it once in Config_Url.ini, and the open log
            // records a browser command with the address. A new address is appended after it.
            Modal.Call(form, "pictureBox3_Click");
            Modal.Call(form, "pictureBox3_Click");
            Assert.Equal(new[] { DefaultAddress }, File.ReadAllLines(App.File("Config_Url.ini")));
            Assert.Contains("iexplore.exe " + DefaultAddress, App.ReadOpenLog());
            addresses.Text = "http://a6.local/login";
            Modal.Call(form, "pictureBox3_Click");
            Assert.Equal(new[] { DefaultAddress, "http://a6.local/login" }, File.ReadAllLines(App.File("Config_Url.ini")));

            // The clear button empties both the address box and the file; after that, opening is
            // refused with the empty-address message.
            Modal.Call(form, "button6_Click_1");
            Assert.Empty(addresses.Items);
            Assert.Equal("", File.ReadAllText(App.File("Config_Url.ini")));
            Assert.Equal("航天信息Aisino管理软件登陆地址不能为空。", Modal.Run(() => Modal.Call(form, "pictureBox3_Click")).Text);
            form.Dispose();
        }

        [Fact]
        public void QuickToolsOpenTheirProgramsOrTheirDownloads()
        {
            FrmMain form = App.Open();
            Modal.Call(form, "pictureBox4_Click");
            Assert.Contains("explorer.exe http://www.ledger-service.example", App.ReadOpenLog());

            // Without Sun.exe in the program folder, the remote tool opens its download form. The
            // tool with no download for the region shows a message, and a download form is still
            // left for the test to dispose.
            Modal.Call(form, "pictureBox2_Click_1");
            Assert.Equal("工具名称：远程协助工具", App.Get<Control>(Application.OpenForms.OfType<FrmLoadFile>().Single(), "skinLabel1").Text);
            Application.OpenForms.OfType<FrmLoadFile>().Single().Dispose();
            Modal none = Modal.Run(() => Modal.Call(form, "pictureBox5_Click_1"));
            Assert.Equal("本区域暂未提供该工具下载，请联系服务工程师。", none.Text);
            Application.OpenForms.OfType<FrmLoadFile>().Single().Dispose();

            // Shell scripts named like the tools append a line to the file that TELRORIA_OPEN_LOG
            // names, and chmod makes them runnable, so each launch becomes one line in the log.
            File.Delete(App.OpenLog);
            File.WriteAllText(App.File("Sun.exe"), "#!/bin/sh\necho Sun.exe started >> \"$TELRORIA_OPEN_LOG\"\n");
            File.WriteAllText(App.File("RegisterDllAndOcx.bat"), "#!/bin/sh\necho RegisterDllAndOcx.bat started >> \"$TELRORIA_OPEN_LOG\"\n");
            foreach (string tool in new[] { "Sun.exe", "RegisterDllAndOcx.bat" })
            {
                System.Diagnostics.Process.Start("chmod", "+x " + App.File(tool)).WaitForExit();
            }
            // Without ie11.reg, button7 launches nothing, while the remote tool now starts Sun.exe
            // instead of offering a download.
            Modal.Call(form, "button7_Click");
            Modal.Call(form, "pictureBox2_Click_1");
            Assert.Equal("Sun.exe started\n", App.ReadOpenLog());
            // The invoice helper starts from its own folder, so a copy of the script is placed
            // there; the sleep gives the started process time to write its line.
            Directory.CreateDirectory(App.File("票助手"));
            File.Copy(App.File("Sun.exe"), App.File("票助手/票助手.exe"), true);
            Modal.Call(form, "pictureBox1_Click");
            Thread.Sleep(1000);
            Assert.Equal("Sun.exe started\nSun.exe started\n", App.ReadOpenLog());
            Directory.Delete(App.File("票助手"), true);
            // Once ie11.reg exists, button7 runs the batch script. No download form may remain,
            // since every tool was found.
            File.WriteAllText(App.File("ie11.reg"), "");
            Modal.Call(form, "button7_Click");
            Thread.Sleep(1000);
            Assert.Equal("Sun.exe started\nSun.exe started\nRegisterDllAndOcx.bat started\n", App.ReadOpenLog());
            Assert.Empty(Application.OpenForms.OfType<FrmLoadFile>());
            form.Dispose();
        }

        [Fact]
        public void HoveringShowsTheTipAndSwapsThePicture()
        {
            FrmMain form = App.Open();
            // Each picture sets the hand cursor and shows an image on enter, and restores the
            // default cursor on leave; some also write their tip into a nearby label.
            foreach (string picture in new[] { "pictureBox1", "pictureBox2", "pictureBox3", "pictureBox4", "pictureBox5", "pictureBox10", "pictureBox16" })
            {
                Modal.Call(form, picture + "_MouseEnter");
                Assert.Equal(Cursors.Hand, form.Cursor);
                Assert.NotNull(App.Get<PictureBox>(form, picture).Image);
                Modal.Call(form, picture + "_MouseLeave");
                Assert.Equal(Cursors.Default, form.Cursor);
            }
            Modal.Call(form, "pictureBox16_MouseEnter");
            Assert.Equal("备份当前电脑Aisino管理软件数据", Text(form, "skinLabel2"));
            Modal.Call(form, "pictureBox4_MouseEnter");
            Assert.Equal("打开享代账网站。", Text(form, "skinLabel41"));
            form.Dispose();
        }

        [Fact]
        public void TheLastTabEndsTheProgram()
        {
            // Selecting the last tab is expected to dispose the form, the same step that ends the
            // startup test.
            FrmMain form = App.Open();
            Select(form, 6);
            Assert.True(form.IsDisposed);
        }
    }
}
