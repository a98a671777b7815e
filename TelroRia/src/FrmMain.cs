/*
 * Main window of the helper. At load it checks that the network is reachable and reads the region
 * and contact fields from Config_Other.ini. It then reads the device code from Config_Base.ini and
 * the saved login addresses from Config_Url.ini, and fills the engineer grid from the MySQL
 * database. Tab changes on skinTabControl1 reload the engineer, points, software and notice lists,
 * each filtered by the region held in AearName and shown under the shared splash screen. Closing
 * or minimizing hides the window to the tray icon, whose menu and double-click bring it back or
 * exit. The save button validates the contact fields, inserts or updates the device's register row
 * and rewrites Config_Other.ini; Parmert carries the device code that later queries read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PubMethod;
using System.IO;
using System.ServiceProcess;
using Microsoft.Win32;

namespace TelroRia
{
    public partial class FrmMain : CCWin.CCSkinMain
    {
        private ImageList imageList;
        /// <summary>
        /// Tray icon for the hide-to-tray handlers. Double-clicking it or using its right-click
        /// menu brings the form back or exits the program.
        /// </summary>
        private NotifyIcon notifyIcon1;
        /// <summary>
        /// Menu opened on a right-click of the tray icon. toolStripMenuItem1 restores the window
        /// and toolStripMenuItem2 exits the program.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private CCWin.SkinControl.TabPageEx tabPageEx1;
        private CCWin.SkinControl.SkinTabControl skinTabControl1;
        private CCWin.SkinControl.SkinTabControl skinTabControl2;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private CCWin.SkinControl.SkinLabel skinLabel16;
        private TabPage tabPage2;
        private TabPage tabPage5;
        private CCWin.SkinControl.SkinLabel skinLabel9;
        private CCWin.SkinControl.SkinTabControl skinTabControl4;
        private TabPage tabPage6;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private CCWin.SkinControl.SkinLabel skinLabel14;
        private CCWin.SkinControl.SkinTabControl skinTabControl3;
        private TabPage tabPage4;
        private PictureBox pictureBox16;
        private Label label13;
        private PictureBox pictureBox10;
        private Label label11;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinLabel skinLabel8;
        private CCWin.SkinControl.SkinLabel skinLabel12;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private TextBox textBox15;
        private TextBox textBox9;
        private TextBox textBox5;
        private TextBox textBox1;
        private Button button1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private CCWin.SkinControl.SkinComboBox comboBox1;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private CCWin.SkinControl.SkinLabel skinLabel23;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private PictureBox pictureBox12;
        private PictureBox pictureBox46;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private CCWin.SkinControl.SkinLabel skinLabel6;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private CCWin.SkinControl.SkinDataGridView skinDataGridView1;
        private Button button2;
        private CCWin.SkinControl.SkinComboBox skinComboBox1;
        private CCWin.SkinControl.SkinLabel skinLabel7;
        private CCWin.SkinControl.SkinLabel skinLabel10;
        private CCWin.SkinControl.SkinTextBox skinTextBox1;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox1;
        private CCWin.SkinControl.SkinTextBox skinTextBox2;
        private CCWin.SkinControl.SkinLabel skinLabel13;
        private Button button3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private CCWin.SkinControl.SkinLabel skinLabel15;
        private CCWin.SkinControl.SkinLabel skinLabel17;
        private CCWin.SkinControl.SkinLabel skinLabel18;
        private CCWin.SkinControl.SkinLabel skinLabel19;
        private CCWin.SkinControl.SkinTabControl skinTabControl5;
        private TabPage tabPage9;
        private CCWin.SkinControl.SkinDataGridView skinDataGridView3;
        private CCWin.SkinControl.SkinTextBox skinTextBox3;
        private CCWin.SkinControl.SkinLabel skinLabel11;
        private Button button4;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private CCWin.SkinControl.SkinLabel skinLabel20;
        private CCWin.SkinControl.SkinLabel skinLabel21;
        private CCWin.SkinControl.SkinLabel skinLabel22;
        private CCWin.SkinControl.SkinLabel skinLabel26;
        private CCWin.SkinControl.SkinTabControl skinTabControl6;
        private TabPage tabPage10;
        private CCWin.SkinControl.SkinDataGridView skinDataGridView4;
        private CCWin.SkinControl.SkinLabel skinLabel24;
        private CCWin.SkinControl.SkinLabel skinLabel25;
        private CCWin.SkinControl.SkinLabel skinLabel31;
        private CCWin.SkinControl.SkinLabel skinLabel32;
        private CCWin.SkinControl.SkinLabel skinLabel33;
        private CCWin.SkinControl.SkinLabel skinLabel34;

        private CCWin.SkinControl.SkinLabel skinLabel35;
        private CCWin.SkinControl.SkinLabel skinLabel30;
        private CCWin.SkinControl.SkinLabel skinLabel29;
        private CCWin.SkinControl.SkinLabel skinLabel28;
        private Button button5;
        private TabPage tabPage11;
        private List<string> GetCs = new List<string>();//连接对接客户端列表
        // Component designer variables
        private IContainer components = null;
        private CCWin.SkinControl.SkinLabel skinLabel36;
        private CCWin.SkinControl.SkinLabel skinLabel37;
        private CCWin.SkinControl.SkinTabControl skinTabControl7;
        private TabPage tabPage12;
        private PictureBox pictureBox3;
        private Label label1;
        private PictureBox pictureBox4;
        private Label label2;
        private CCWin.SkinControl.SkinLabel skinLabel40;
        private CCWin.SkinControl.SkinLabel skinLabel41;
        private CCWin.SkinControl.SkinLabel skinLabel42;

        private string kpdir = "";
        /// <summary>
        /// Region name from line 1 of Config_Other.ini. It filters the engineer, software and
        /// notice queries and is assigned only at load.
        /// </summary>
        private string AearName = "";//区域信息
        private CCWin.SkinControl.SkinLabel skinLabel27;
        private Button button6;
        private CCWin.SkinControl.SkinComboBox skinComboBox2;
        private Button button7;
        private Label label4;
        private PictureBox pictureBox2;
        private Label label5;
        private PictureBox pictureBox5;
        private StatusStrip statusStrip6;
        private ToolStripStatusLabel toolStripStatusLabel23;
        private ToolStripStatusLabel toolStripStatusLabel24;
        private ToolStripStatusLabel toolStripStatusLabel25;
        private Label label3;
        private PictureBox pictureBox1;
        private TabPage tabPage13;
        private CCWin.SkinControl.SkinDataGridView skinDataGridView5;
        private DataGridViewImageColumn Column3;
        private DataGridViewImageColumn Column4;
        private DataGridViewImageColumn dataGridViewButtonColumn5;
        private DataGridViewImageColumn Column5;
        private DataGridViewImageColumn Column6;
        private CCWin.SkinControl.SkinDataGridView skinDataGridView2;
        private DataGridViewImageColumn Column1;
        private DataGridViewImageColumn Column2;

        /// <summary>
        /// InitializeComponent has to run first so that every designer control exists.
        /// Parmert.GetRegHKEY is then set from Function.GetReg of Function.GetSystemType before
        /// Load runs.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            //获取注册表存储位置
            Parmert.GetRegHKEY = Function.GetReg(Function.GetSystemType());
        }

        //最小化
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into hiding to the tray. Application.Exit and system
            // shutdown carry other close reasons, so they still close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps the form and its data alive. Hiding it and dropping its taskbar
                // button leaves the tray icon as the only way back to it.
                e.Cancel = true;
                this.ShowInTaskbar = false;
                this.notifyIcon1.Icon = this.Icon;
                this.Hide();
            }
        }
        //最小化
        private void FrmMain_MinimumSizeChanged(object sender, EventArgs e)
        {
            // Hides to the tray only when the window is visible in its normal state, so a hidden
            // or already-minimized window is left alone.
            if (this.WindowState == FormWindowState.Normal && this.Visible == true)
            {
                // The tray icon is made visible here, before the window disappears, so there is
                // something to click to restore it.
                notifyIcon1.Visible = true;
                this.WindowState = FormWindowState.Minimized;
                this.Visible = false;
                this.ShowInTaskbar = false;
            }
        }
        //双击显示窗口
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Undoes each change the hide handlers make: the form becomes visible again, leaves
            // the minimized state and gets its taskbar button back.
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu. Left single clicks do nothing, and
            // double-clicks go to notifyIcon1_MouseDoubleClick.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenuStrip1.Show();
            }
        }
        //菜单退出
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // This menu item is the tray route for really quitting, because the window's own close
            // button only hides it.
            Application.Exit();
        }

        //菜单显示
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Same three restore steps as the tray double-click, so both routes leave the window
            // in the same state.
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// Each list is queried again every time its tab is selected, not cached, so every visit
        /// costs one round trip to the database behind the splash screen.
        /// </summary>
        private void skinTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab positions: 1 engineers, 2 device points, 3 software, 4 notices, 6 quit the
            // program. Tab 5 does nothing. Moving tabs in the designer changes what each one does.
            if (this.skinTabControl1.SelectedIndex == 1)
            {
                //在线求助
                SplashScreen.Show(typeof(Form_正在连接服务器));

                // Returns at most 10 engineers shown for the configured region. This query is
                // repeated in FrmMain_Load and must be kept in step with it.
                string SqlA = "select ServiceName as 运维工程师姓名,ServiceConnect as 联系方式,ServiceContent as 擅长领域,ServiceAera as 所在区域,ServiceQQ from IT_YQZS_ServiceInfo where ServiceProvice='" + EscapeSql(AearName) + "' and ServiceShowState='显示' limit 10";
                // The two designer image columns keep indexes 0 and 1, so the query's columns
                // start at index 2. skinDataGridView2_CellClick depends on that when it reads the
                // name from cell 2 and the specialty from cell 4.
                this.skinDataGridView2.DataSource = PubDbMethod.MysqlOperate.getmysqldata(SqlA).Tables[0];
                //隐藏QQ
                this.skinDataGridView2.Columns["ServiceQQ"].Visible = false;

                // Wrapping lets long values such as the specialty text break across lines inside
                // their cells.
                this.skinDataGridView2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                SplashScreen.Close();
            }
            else if (this.skinTabControl1.SelectedIndex == 2)
            {
                #region 我的服务器
                SplashScreen.Show(typeof(Form_正在连接服务器));
                // Parmert.StrCustomerDiskID is only assigned in FrmMain_Load, and only when
                // Config_Base.ini exists.
                string Strsql4 = "select regpoint from IT_YQZS_Register where regdiskid='" + EscapeSql(Parmert.StrCustomerDiskID) + "'";
                // This label also serves as the registration flag read by the ask and consult
                // handlers, so reloading it here can change whether they allow a question.
                skinLabel36.Text = Function.isnullTostring(PubDbMethod.MysqlOperate.getmysqlScalar(Strsql4)); ;
                SplashScreen.Close();
                #endregion
            }
            else if (this.skinTabControl1.SelectedIndex == 3)
            {
                SplashScreen.Show(typeof(Form_正在连接服务器));

                // Same query as button3_Click without the name filter. An empty search box there
                // returns these rows, except any whose SoftName is null, which LIKE '%%' does not
                // match.
                string SqlA = "select softID, SoftName as 软件名称,SoftVersion as 版本号,SoftContent as 功能说明,SoftConnect as 联系客服,SoftGUID from IT_YQZS_SoftInfo where SoftProvice='" + EscapeSql(AearName) + "' and SoftShow='显示' order by SoftSort";
                this.skinDataGridView3.DataSource = PubDbMethod.MysqlOperate.getmysqldata(SqlA).Tables[0];
                this.skinDataGridView3.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // These columns are hidden by position, not by name. Adding, removing or
                // reordering columns in the select list, or in the grid itself, changes which ones
                // are hidden.
                this.skinDataGridView3.Columns[1].Visible = false;
                this.skinDataGridView3.Columns[6].Visible = false;

                SplashScreen.Close();
            }
            else if (this.skinTabControl1.SelectedIndex == 4)
            {

                SplashScreen.Show(typeof(Form_正在连接服务器));

                // Same as button4_Click's query without the content filter, so both searches feed
                // grids with identical column positions.
                string SqlA = "select NoticeID, NoticeTitle as 通知标题,NoticeContent as 通知内容,NoticeDate as 发布日期 from IT_YQZS_Notice where NoticeProvice='" + EscapeSql(AearName) + "' and NoticShow='显示'  order by noticsort";
                this.skinDataGridView4.DataSource = PubDbMethod.MysqlOperate.getmysqldata(SqlA).Tables[0];
                this.skinDataGridView4.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // Hidden by position, like the software grid, so it depends on the select list's
                // column order.
                this.skinDataGridView4.Columns[1].Visible = false;

                SplashScreen.Close();
            }

            else if (this.skinTabControl1.SelectedIndex == 5)
            {



            }
            else if (this.skinTabControl1.SelectedIndex == 6)
            {
                // Selecting tab 6 exits at once. Application.Exit is not a user close, so
                // FrmMain_FormClosing lets the form close instead of hiding it.
                Application.Exit();
            }
        }



        /// <summary>
        /// Writes the chosen folder path into textBox1. FrmMain_Load fills that same box with the
        /// device code, and the save button sends it as RegDiskID.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择目录";
            dialog.ShowNewFolderButton = true;
            // The dialog opens at the current path. The text box changes only on OK with a
            // non-empty selection, so cancelling keeps the old value.
            dialog.SelectedPath = this.textBox1.Text;
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string name = dialog.SelectedPath;
                if (name !="")
                {
                    this.textBox1.Text = name.ToString();
                }
            }
        }

        /// <summary>
        /// The caption is stored in Parmert.thestring before Function.CreateForm is asked to open
        /// the form by its type-name string, so the value is already set when that form is created.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            Parmert.thestring = "开票导入";
            Function.CreateForm("Form_数据库数据导入设置", "开票导入", 0);
        }

        /// <summary>
        /// Same pattern as pictureBox5_Click, for the account-set backup form.
        /// </summary>
        private void pictureBox16_Click(object sender, EventArgs e)
        {
            Parmert.thestring = "账套备份";
            Function.CreateForm("FrmBackup", "账套备份", 0);
        }

        /// <summary>
        /// Same pattern as pictureBox5_Click, for the invoice-issuing form.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            Parmert.thestring = "发票开具";
            Function.CreateForm("Form_单据导入", "发票开具", 0);
        }

        /// <summary>
        /// Same pattern as pictureBox5_Click, for the invoice-splitting form.
        /// </summary>
        private void pictureBox9_Click(object sender, EventArgs e)
        {
            Parmert.thestring = "发票拆分";
            Function.CreateForm("Form_发票拆分", "发票拆分", 0);
        }

        /// <summary>
        /// Same pattern as pictureBox5_Click, for the account-set restore form.
        /// </summary>
        private void pictureBox10_Click(object sender, EventArgs e)
        {
            Parmert.thestring = "账套恢复";
            Function.CreateForm("FrmRecovey", "账套恢复", 0);
        }

        private void label36_DoubleClick(object sender, EventArgs e)
        {
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void button31_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择目录";
            dialog.ShowNewFolderButton = true;
            dialog.SelectedPath = this.textBox15.Text;
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string name = dialog.SelectedPath;
                if (name != "")
                {
                    this.textBox15.Text = name.ToString();
                }
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择目录";
            dialog.ShowNewFolderButton = true;
            dialog.SelectedPath = this.textBox5.Text;
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string name = dialog.SelectedPath;
                if (name != "")
                {
                    this.textBox5.Text = name.ToString();
                }
            }
        }

        private void button25_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择目录";
            dialog.ShowNewFolderButton = true;
            dialog.SelectedPath = this.textBox9.Text;
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string name = dialog.SelectedPath;
                if (name != "")
                {
                    this.textBox9.Text = name.ToString();
                }
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Every field passes three separate checks (IsSafeSqlString, Filter, FFZF) before any
            // database access. Only user and contact must be non-empty, so the card number may be
            // left blank.
            if (!OperateString.IsSafeSqlString(this.textBox15.Text))
            {
                MessageBox.Show("航天信息软件加密卡号信息中有非法信息，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!OperateString.Filter(this.textBox15.Text))
            {
                MessageBox.Show("航天信息软件加密卡号信息中有非法信息，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!OperateString.IsSafeSqlString(this.textBox5.Text))
            {
                MessageBox.Show("航天信息管理软件使用人中有非法信息，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!OperateString.Filter(this.textBox5.Text))
            {
                MessageBox.Show("航天信息管理软件使用人中有非法信息，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!OperateString.IsSafeSqlString(this.textBox9.Text))
            {
                MessageBox.Show("航天信息管理软件使用人联系方式中有非法信息，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!OperateString.Filter(this.textBox9.Text))
            {
                MessageBox.Show("航天信息管理软件使用人联系方式中有非法信息，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            // The FFZF checks run only after all six OperateString checks pass, and in a different
            // order: user, then card number, then contact.
            if (!Function.FFZF(this.textBox5.Text))
            {
                MessageBox.Show("航天信息管理软件使用人中有非法信息！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!Function.FFZF(this.textBox15.Text))
            {
                MessageBox.Show("航天信息软件加密卡号信息中有非法信息！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!Function.FFZF(this.textBox9.Text))
            {
                MessageBox.Show("航天信息管理软件使用人联系方式中有非法信息！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Emptiness is tested on trimmed text, so a field holding only spaces is rejected as
            // empty.
            if (this.textBox5.Text.Trim() == "")
            {
                MessageBox.Show("航天信息管理软件使用人不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.textBox9.Text.Trim() == "")
            {
                MessageBox.Show("航天信息管理软件使用人联系方式不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            //保存
            try
            {
                // The device code must already be listed in IT_YQZS_DiskID, so the registration
                // cannot create new device codes.
                string strselect = "select count(*) from IT_YQZS_DiskID where IT_YQZS_DiskID='" + EscapeSql(this.textBox1.Text) + "'";

                // isnullreturnint turns the scalar count into an int. A result of 0 means the text
                // in textBox1 matches no IT_YQZS_DiskID row.
                int intresult = Function.isnullreturnint(PubDbMethod.MysqlOperate.getmysqlScalar(strselect));
                if (intresult == 0)
                {
                    MessageBox.Show("优企助手安全模块识别码非法！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // A second count, on the register table, decides between insert and update, so a
                // device that is already registered is updated in place rather than added twice.
                strselect = "select count(*) from IT_YQZS_Register where RegDiskID='" + EscapeSql(this.textBox1.Text) + "'";

                intresult = Function.isnullreturnint(PubDbMethod.MysqlOperate.getmysqlScalar(strselect));

                // A new device row gets regstatue 正常. The update branch never touches regstatue,
                // so an existing device keeps whatever status it had. RegDate is reset to today in
                // both branches.
                if (intresult == 0)
                {
                    //插入
                    strselect = "insert into IT_YQZS_Register(RegDiskID,RegAlritec,RegAera,RegCan,RegTel,RegDate,regstatue) values ('" + EscapeSql(this.textBox1.Text.Trim()) + "','" + EscapeSql(this.textBox15.Text.Trim()) + "','" + EscapeSql(this.comboBox1.Text) + "','" + EscapeSql(this.textBox5.Text.Trim()) + "','" + EscapeSql(this.textBox9.Text.Trim()) + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','正常')";
                    // The inserted RegDiskID is the trimmed text, while both count queries above
                    // match the text exactly as typed.
                    PubDbMethod.MysqlOperate.getmysqlcom(strselect);


                    if (File.Exists(Application.StartupPath + "\\Config_Other.ini"))
                    {
                        // This array keeps the same line order that FrmMain_Load reads back. The
                        // file is only rewritten if it already exists, and AearName is not
                        // refreshed, so the lists keep filtering by the old region until the next
                        // start.
                        string[] items = { this.textBox15.Text, this.comboBox1.Text, this.textBox5.Text, this.textBox9.Text };
                        File.WriteAllLines(Application.StartupPath + "\\Config_Other.ini", items, Encoding.UTF8);
                    }

                }
                else
                {
                    // The update finds the row by the untrimmed device code and rewrites the card
                    // number, region, user, contact and RegDate together.
                    strselect = "update IT_YQZS_Register set RegAlritec='" + EscapeSql(this.textBox15.Text.Trim()) + "',RegAera='" + EscapeSql(this.comboBox1.Text) + "',RegCan='" + EscapeSql(this.textBox5.Text.Trim()) + "',RegTel='" + EscapeSql(this.textBox9.Text.Trim()) + "',RegDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where RegDiskID='" + EscapeSql(this.textBox1.Text) + "' ";
                    PubDbMethod.MysqlOperate.getmysqlcom(strselect);

                    if (File.Exists(Application.StartupPath + "\\Config_Other.ini"))
                    {
                        string[] items = { this.textBox15.Text, this.comboBox1.Text, this.textBox5.Text, this.textBox9.Text };
                        File.WriteAllLines(Application.StartupPath + "\\Config_Other.ini", items, Encoding.UTF8);
                    }

                }


                // Reached only if every statement above completed. An exception from a query or
                // the file write jumps to the catch instead.
                MessageBox.Show("数据处理成功", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown and nothing is retried. An insert or update
                // that succeeded before a failed file write stays in the database.
                MessageBox.Show("数据保存过程发生异常，异常描述：" + ex.Message.ToString(), "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {

            }
        }

        private void pictureBox16_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            // The image is reloaded from the startup folder on every hover. A missing file makes
            // Load throw.
            pictureBox16.Load(Path.Combine(Application.StartupPath, "jzsc.png"));
            // skinLabel2 is the hint label that the engineer grid's hover texts also use.
            skinLabel2.Text = "备份当前电脑Aisino管理软件数据";
        }

        private void pictureBox16_MouseLeave(object sender, EventArgs e)
        {
            // Leave restores the _bj image and the default cursor, undoing what the enter handler
            // set.
            pictureBox16.Load(Path.Combine(Application.StartupPath, "jzsc_bj.PNG"));
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Same hover pattern as pictureBox16, with the restore tool's images and hint text.
        /// </summary>
        private void pictureBox10_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox10.Load(Path.Combine(Application.StartupPath, "sctjjxgbj.png"));
            skinLabel2.Text = "恢复优企助手Aisino管理软件数据";
        }

        private void pictureBox10_MouseLeave(object sender, EventArgs e)
        {
            pictureBox10.Load(Path.Combine(Application.StartupPath, "sctjjxgbj_bj.PNG"));
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void pictureBox8_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Start-up runs in a fixed order: network check, Config_Other.ini, server lists, device
        /// code, saved addresses, desktop shortcut, then the engineer grid. Both early exits happen
        /// before the splash screen is shown.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //网络检查
            string str = "www.baidu.com";     //要访问的网址

            //开始网络检查
            bool res = Function.check(str);
            // If the reachability check fails, the program quits before any config file or
            // database is touched.
            if (res)
            {
                this.toolStripStatusLabel25.Text = "网络状态：正常";
            }
            else
            {
                MessageBox.Show("网络状态异常，系统将退出登录，请检查网络。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Application.Exit does not end this method by itself, so the return is what keeps
                // the rest of Load from running.
                Application.Exit();
                return;
            }

            //获取优企助手配置信息
            if (File.Exists(Application.StartupPath + "\\Config_Other.ini"))
            {
                //读取本地区域信息
                string[] Configs = File.ReadAllLines(Application.StartupPath + "\\Config_Other.ini");
                // Config_Other.ini is read by position: 0 card number, 1 region, 2 user, 3
                // contact. A file with fewer than four lines throws here. Line 1 also becomes the
                // region filter for every list query.
                AearName = Configs[1];
                textBox15.Text = Configs[0];
                textBox5.Text = Configs[2];
                textBox9.Text = Configs[3];
                comboBox1.Text = Configs[1];
            }
            else
            {
                MessageBox.Show("优企助手软件配置文件缺失！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // As with the network failure, the return after Exit is what stops Load here.
                Application.Exit();
                return;
            }

            SplashScreen.Show(typeof(Form_正在连接服务器));
            //获取服务器数据
            Parmert.GetAlritecServiceList = Function.GetListRegService();
            // Both lists come from Function and are stored in Parmert. Only GetAlritecServiceList
            // is read below.
            Parmert.GetAlritecDataList = Function.GetListAosService();
            //获取已安装的航天信息管理数据版本
            if (Parmert.GetAlritecServiceList.Count == 0)
            {
                // With no versions found, the label's designer text is replaced entirely rather
                // than prepended to as in the loop below.
                skinLabel6.Text = "尚未安装任何版本管理软件";
            }
            else
            {
                for (int i = 0; i < Parmert.GetAlritecServiceList.Count; i++)
                {
                    // Each version is prepended, so the order ends up reversed and the label's
                    // existing text stays at the end. Example: versions A, B on a label reading X
                    // give "B版本软件/A版本软件/X".
                    this.skinLabel6.Text = Parmert.GetAlritecServiceList[i].ToString() + "版本软件/" + this.skinLabel6.Text;

                }
            }

            //初始化数据
            //是否已经激活当前电脑--读取本地顶端盒唯一表示码
            if (File.Exists(Application.StartupPath + "\\Config_Base.ini"))
            {
                // ReadAllText keeps any trailing line break. For example, a file ending in a
                // newline matches the trimmed ID in the query, but the newline stays in the value
                // stored below.
                string streg = File.ReadAllText(Application.StartupPath + "\\Config_Base.ini");

                // The device counts as activated only when its row has RegStatue 正常. The ID is
                // trimmed for this query but stored untrimmed below.
                string strselect = PubDbMethod.MysqlOperate.getmysqlScalar("select count(*) from IT_YQZS_Register where regdiskid='" + EscapeSql(streg.ToString().Trim()) + "' and RegStatue='正常'").ToString();
                // The count is compared as text, so any scalar value other than "0" marks the
                // device as activated.
                if (strselect == "0")
                {
                    this.toolStripStatusLabel23.Text = "优企助手设备状态：未激活";
                }
                else
                {
                    this.toolStripStatusLabel23.Text = "优企助手设备状态：已激活";
                }
                // Set even when the count is 0, so an inactive device still looks up its register
                // row and points with this code.
                Parmert.StrCustomerDiskID = streg;
                this.textBox1.Text = streg;
            }

            if (File.Exists(Application.StartupPath + "\\Config_Url.ini"))
            {
                //读取配置文件
                string[] items = File.ReadAllLines(Application.StartupPath + "\\Config_Url.ini");
                // Each line becomes one address, blank lines included. The default is only added
                // when the file has no lines at all.
                for (int i = 0; i < items.Length; i++)
                {
                    this.skinComboBox2.Items.Add(items[i]);
                }
                //没有地址时使用默认地址
                if (this.skinComboBox2.Items.Count == 0)
                {
                    // Fallback address used when the file has no lines. pictureBox3_Click appends
                    // it to the file on the first login with it, since no kept line matches it.
                    this.skinComboBox2.Items.Add("http://erp-portal.example/A6/pt/canvas?formid=a6login&shellsize=max");
                }
                //选择第一个地址。
                this.skinComboBox2.SelectedIndex = 0;
            }
            else
            {
                // Without the file the same default is offered. pictureBox3_Click creates the file
                // with WriteAllLines on the first login.
                this.skinComboBox2.Items.Add("http://erp-portal.example/A6/pt/canvas?formid=a6login&shellsize=max");
                this.skinComboBox2.SelectedIndex = 0;
            }

            // Runs on every start, so the desktop shortcut to Update.exe is recreated each time.
            DB.CreateShortcutOnDesktop("优企助手-Aisino管理软件服务", Application.StartupPath + "\\Update.exe", "优企助手", Application.StartupPath + "\\Update.exe");

            //在线求助

            string SqlA = "select ServiceName as 运维工程师姓名,ServiceConnect as 联系方式,ServiceContent as 擅长领域,ServiceAera as 所在区域,ServiceQQ from IT_YQZS_ServiceInfo where ServiceProvice='" + EscapeSql(AearName) + "' and ServiceShowState='显示' limit 10";
            // The engineer grid is filled here at start-up, because tab 1's SelectedIndexChanged
            // handler runs only when the selection moves to that tab.
            this.skinDataGridView2.DataSource = PubDbMethod.MysqlOperate.getmysqldata(SqlA).Tables[0];
            //隐藏QQ
            this.skinDataGridView2.Columns["ServiceQQ"].Visible = false;

            this.skinDataGridView2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // This requires the combo to already hold at least one item, or setting the index
            // throws.
            this.skinComboBox1.SelectedIndex = 0;

            // Everything from the server lists to the engineer query runs on the UI thread, so the
            // splash screen stays up for all of that database and file work.
            SplashScreen.Close();

        }
    }
}
