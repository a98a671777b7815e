namespace TelroRia
{
    partial class FrmMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.skinTabControl1 = new CCWin.SkinControl.SkinTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.skinLabel7 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox1 = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel10 = new CCWin.SkinControl.SkinLabel();
            this.skinComboBox1 = new CCWin.SkinControl.SkinComboBox();
            this.skinCheckBox1 = new CCWin.SkinControl.SkinCheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.skinTabControl2 = new CCWin.SkinControl.SkinTabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.skinDataGridView1 = new CCWin.SkinControl.SkinDataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.skinDataGridView5 = new CCWin.SkinControl.SkinDataGridView();
            this.Column6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.skinLabel8 = new CCWin.SkinControl.SkinLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.skinDataGridView2 = new CCWin.SkinControl.SkinDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.skinLabel12 = new CCWin.SkinControl.SkinLabel();
            this.comboBox1 = new CCWin.SkinControl.SkinComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.skinLabel37 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel36 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel14 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel24 = new CCWin.SkinControl.SkinLabel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.skinLabel13 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox2 = new CCWin.SkinControl.SkinTextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.skinDataGridView3 = new CCWin.SkinControl.SkinDataGridView();
            this.dataGridViewButtonColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.skinLabel17 = new CCWin.SkinControl.SkinLabel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.skinLabel11 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox3 = new CCWin.SkinControl.SkinTextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.skinDataGridView4 = new CCWin.SkinControl.SkinDataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.skinLabel21 = new CCWin.SkinControl.SkinLabel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.skinComboBox2 = new CCWin.SkinControl.SkinComboBox();
            this.button6 = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.skinLabel41 = new CCWin.SkinControl.SkinLabel();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.statusStrip6 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel23 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel24 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel25 = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip1.SuspendLayout();
            this.skinTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.skinTabControl2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView1)).BeginInit();
            this.tabPage13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView5)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView3)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView4)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.statusStrip6.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = this.Icon;
            this.notifyIcon1.Text = "优企助手";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "显示";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "退出";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // skinTabControl1
            // 
            this.skinTabControl1.Controls.Add(this.tabPage1);
            this.skinTabControl1.Controls.Add(this.tabPage2);
            this.skinTabControl1.Controls.Add(this.tabPage3);
            this.skinTabControl1.Controls.Add(this.tabPage4);
            this.skinTabControl1.Controls.Add(this.tabPage5);
            this.skinTabControl1.Controls.Add(this.tabPage6);
            this.skinTabControl1.Controls.Add(this.tabPage7);
            this.skinTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabControl1.Location = new System.Drawing.Point(0, 0);
            this.skinTabControl1.Name = "skinTabControl1";
            this.skinTabControl1.Size = new System.Drawing.Size(880, 518);
            this.skinTabControl1.SelectedIndex = 0;
            this.skinTabControl1.SelectedIndexChanged += new System.EventHandler(this.skinTabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.skinLabel7);
            this.tabPage1.Controls.Add(this.skinTextBox1);
            this.tabPage1.Controls.Add(this.skinLabel10);
            this.tabPage1.Controls.Add(this.skinComboBox1);
            this.tabPage1.Controls.Add(this.skinCheckBox1);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button5);
            this.tabPage1.Controls.Add(this.skinTabControl2);
            this.tabPage1.Controls.Add(this.skinLabel8);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(872, 492);
            this.tabPage1.Text = "在线咨询";
            // 
            // skinLabel7
            // 
            this.skinLabel7.Location = new System.Drawing.Point(10, 14);
            this.skinLabel7.Name = "skinLabel7";
            this.skinLabel7.Size = new System.Drawing.Size(60, 20);
            this.skinLabel7.Text = "问题内容";
            // 
            // skinTextBox1
            // 
            this.skinTextBox1.Location = new System.Drawing.Point(75, 10);
            this.skinTextBox1.Name = "skinTextBox1";
            this.skinTextBox1.Size = new System.Drawing.Size(220, 24);
            this.skinTextBox1.MouseEnter += new System.EventHandler(this.skinTextBox1_MouseEnter);
            // 
            // skinLabel10
            // 
            this.skinLabel10.Location = new System.Drawing.Point(305, 14);
            this.skinLabel10.Name = "skinLabel10";
            this.skinLabel10.Size = new System.Drawing.Size(60, 20);
            this.skinLabel10.Text = "问题状态";
            // 
            // skinComboBox1
            // 
            this.skinComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skinComboBox1.Items.AddRange(new object[] {
            "全部",
            "已结",
            "未结"});
            this.skinComboBox1.Location = new System.Drawing.Point(370, 10);
            this.skinComboBox1.Name = "skinComboBox1";
            this.skinComboBox1.Size = new System.Drawing.Size(80, 24);
            this.skinComboBox1.MouseEnter += new System.EventHandler(this.skinComboBox1_MouseEnter);
            // 
            // skinCheckBox1
            // 
            this.skinCheckBox1.Location = new System.Drawing.Point(460, 12);
            this.skinCheckBox1.Name = "skinCheckBox1";
            this.skinCheckBox1.Size = new System.Drawing.Size(120, 20);
            this.skinCheckBox1.Text = "只查询我的问题";
            this.skinCheckBox1.MouseEnter += new System.EventHandler(this.skinCheckBox1_MouseEnter);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(590, 9);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 26);
            this.button2.Text = "查询";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(675, 9);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 26);
            this.button5.Text = "我要提问";
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // skinTabControl2
            // 
            this.skinTabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinTabControl2.Controls.Add(this.tabPage8);
            this.skinTabControl2.Controls.Add(this.tabPage13);
            this.skinTabControl2.Location = new System.Drawing.Point(6, 42);
            this.skinTabControl2.Name = "skinTabControl2";
            this.skinTabControl2.SelectedIndex = 0;
            this.skinTabControl2.Size = new System.Drawing.Size(860, 420);
            this.skinTabControl2.SelectedIndexChanged += new System.EventHandler(this.skinTabControl2_SelectedIndexChanged);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.skinDataGridView1);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(852, 394);
            this.tabPage8.Text = "问题列表";
            // 
            // skinDataGridView1
            // 
            this.skinDataGridView1.AllowUserToAddRows = false;
            this.skinDataGridView1.AllowUserToDeleteRows = false;
            this.skinDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.skinDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4});
            this.skinDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinDataGridView1.Name = "skinDataGridView1";
            this.skinDataGridView1.ReadOnly = true;
            this.skinDataGridView1.RowHeadersVisible = false;
            this.skinDataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView1_CellClick);
            this.skinDataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView1_CellMouseEnter);
            // 
            // Column3
            // 
            this.Column3.HeaderText = "查看";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "回答";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.skinDataGridView5);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(852, 394);
            this.tabPage13.Text = "专家坐席";
            // 
            // skinDataGridView5
            // 
            this.skinDataGridView5.AllowUserToAddRows = false;
            this.skinDataGridView5.AllowUserToDeleteRows = false;
            this.skinDataGridView5.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.skinDataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column6});
            this.skinDataGridView5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinDataGridView5.Name = "skinDataGridView5";
            this.skinDataGridView5.ReadOnly = true;
            this.skinDataGridView5.RowHeadersVisible = false;
            this.skinDataGridView5.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView5_CellClick);
            this.skinDataGridView5.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView5_CellMouseEnter);
            // 
            // Column6
            // 
            this.Column6.HeaderText = "咨询";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // skinLabel8
            // 
            this.skinLabel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLabel8.Name = "skinLabel8";
            this.skinLabel8.Size = new System.Drawing.Size(872, 22);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.skinDataGridView2);
            this.tabPage2.Controls.Add(this.pictureBox16);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.pictureBox10);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.skinLabel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(872, 492);
            this.tabPage2.Text = "在线求助";
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // skinDataGridView2
            // 
            this.skinDataGridView2.AllowUserToAddRows = false;
            this.skinDataGridView2.AllowUserToDeleteRows = false;
            this.skinDataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinDataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.skinDataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.skinDataGridView2.Location = new System.Drawing.Point(6, 6);
            this.skinDataGridView2.Name = "skinDataGridView2";
            this.skinDataGridView2.ReadOnly = true;
            this.skinDataGridView2.RowHeadersVisible = false;
            this.skinDataGridView2.Size = new System.Drawing.Size(740, 456);
            this.skinDataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView2_CellClick);
            this.skinDataGridView2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView2_CellMouseEnter);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "详细";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "QQ交谈";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // pictureBox16
            // 
            this.pictureBox16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox16.Location = new System.Drawing.Point(770, 20);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(64, 64);
            this.pictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox16.Click += new System.EventHandler(this.pictureBox16_Click);
            this.pictureBox16.MouseEnter += new System.EventHandler(this.pictureBox16_MouseEnter);
            this.pictureBox16.MouseLeave += new System.EventHandler(this.pictureBox16_MouseLeave);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Location = new System.Drawing.Point(760, 88);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(84, 20);
            this.label13.Text = "账套备份";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox10.Location = new System.Drawing.Point(770, 120);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(64, 64);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.Click += new System.EventHandler(this.pictureBox10_Click);
            this.pictureBox10.MouseEnter += new System.EventHandler(this.pictureBox10_MouseEnter);
            this.pictureBox10.MouseLeave += new System.EventHandler(this.pictureBox10_MouseLeave);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Location = new System.Drawing.Point(760, 188);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 20);
            this.label11.Text = "账套恢复";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabel2
            // 
            this.skinLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(872, 22);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.skinLabel1);
            this.tabPage3.Controls.Add(this.textBox1);
            this.tabPage3.Controls.Add(this.skinLabel3);
            this.tabPage3.Controls.Add(this.textBox15);
            this.tabPage3.Controls.Add(this.skinLabel4);
            this.tabPage3.Controls.Add(this.textBox5);
            this.tabPage3.Controls.Add(this.skinLabel5);
            this.tabPage3.Controls.Add(this.textBox9);
            this.tabPage3.Controls.Add(this.skinLabel12);
            this.tabPage3.Controls.Add(this.comboBox1);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.skinLabel37);
            this.tabPage3.Controls.Add(this.skinLabel36);
            this.tabPage3.Controls.Add(this.skinLabel14);
            this.tabPage3.Controls.Add(this.skinLabel6);
            this.tabPage3.Controls.Add(this.skinLabel24);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(872, 492);
            this.tabPage3.Text = "个人信息";
            // 
            // skinLabel1
            // 
            this.skinLabel1.Location = new System.Drawing.Point(20, 24);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(220, 20);
            this.skinLabel1.Text = "优企助手安全模块识别码";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(250, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(300, 24);
            this.textBox1.MouseEnter += new System.EventHandler(this.textBox1_MouseEnter);
            // 
            // skinLabel3
            // 
            this.skinLabel3.Location = new System.Drawing.Point(20, 64);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(220, 20);
            this.skinLabel3.Text = "航天信息软件加密卡号";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(250, 60);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(300, 24);
            this.textBox15.MouseEnter += new System.EventHandler(this.textBox15_MouseEnter);
            // 
            // skinLabel4
            // 
            this.skinLabel4.Location = new System.Drawing.Point(20, 104);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(220, 20);
            this.skinLabel4.Text = "航天信息管理软件使用人";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(250, 100);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(300, 24);
            this.textBox5.MouseEnter += new System.EventHandler(this.textBox5_MouseEnter);
            // 
            // skinLabel5
            // 
            this.skinLabel5.Location = new System.Drawing.Point(20, 144);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(220, 20);
            this.skinLabel5.Text = "航天信息管理软件使用人联系方式";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(250, 140);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(300, 24);
            this.textBox9.MouseEnter += new System.EventHandler(this.textBox9_MouseEnter);
            // 
            // skinLabel12
            // 
            this.skinLabel12.Location = new System.Drawing.Point(20, 184);
            this.skinLabel12.Name = "skinLabel12";
            this.skinLabel12.Size = new System.Drawing.Size(220, 20);
            this.skinLabel12.Text = "所在地区";
            // 
            // comboBox1
            // 
            this.comboBox1.Items.AddRange(new object[] {
            "郑州",
            "洛阳",
            "开封"});
            this.comboBox1.Location = new System.Drawing.Point(250, 180);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(300, 24);
            this.comboBox1.MouseEnter += new System.EventHandler(this.comboBox1_MouseEnter);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(250, 224);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.Text = "保存";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // skinLabel37
            // 
            this.skinLabel37.Location = new System.Drawing.Point(20, 280);
            this.skinLabel37.Name = "skinLabel37";
            this.skinLabel37.Size = new System.Drawing.Size(220, 20);
            this.skinLabel37.Text = "当前积分";
            // 
            // skinLabel36
            // 
            this.skinLabel36.Location = new System.Drawing.Point(250, 280);
            this.skinLabel36.Name = "skinLabel36";
            this.skinLabel36.Size = new System.Drawing.Size(300, 20);
            this.skinLabel36.Click += new System.EventHandler(this.skinLabel36_Click);
            this.skinLabel36.MouseEnter += new System.EventHandler(this.skinLabel36_MouseEnter);
            // 
            // skinLabel14
            // 
            this.skinLabel14.Location = new System.Drawing.Point(20, 320);
            this.skinLabel14.Name = "skinLabel14";
            this.skinLabel14.Size = new System.Drawing.Size(220, 20);
            this.skinLabel14.Text = "已安装的航天信息管理软件";
            // 
            // skinLabel6
            // 
            this.skinLabel6.Location = new System.Drawing.Point(250, 320);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(600, 20);
            // 
            // skinLabel24
            // 
            this.skinLabel24.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLabel24.Name = "skinLabel24";
            this.skinLabel24.Size = new System.Drawing.Size(872, 22);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.skinLabel13);
            this.tabPage4.Controls.Add(this.skinTextBox2);
            this.tabPage4.Controls.Add(this.button3);
            this.tabPage4.Controls.Add(this.skinDataGridView3);
            this.tabPage4.Controls.Add(this.skinLabel17);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(872, 492);
            this.tabPage4.Text = "下载资料";
            // 
            // skinLabel13
            // 
            this.skinLabel13.Location = new System.Drawing.Point(10, 14);
            this.skinLabel13.Name = "skinLabel13";
            this.skinLabel13.Size = new System.Drawing.Size(60, 20);
            this.skinLabel13.Text = "工具名称";
            // 
            // skinTextBox2
            // 
            this.skinTextBox2.Location = new System.Drawing.Point(75, 10);
            this.skinTextBox2.Name = "skinTextBox2";
            this.skinTextBox2.Size = new System.Drawing.Size(220, 24);
            this.skinTextBox2.MouseEnter += new System.EventHandler(this.skinTextBox2_MouseEnter);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(305, 9);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 26);
            this.button3.Text = "查询";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.MouseEnter += new System.EventHandler(this.button3_MouseEnter);
            // 
            // skinDataGridView3
            // 
            this.skinDataGridView3.AllowUserToAddRows = false;
            this.skinDataGridView3.AllowUserToDeleteRows = false;
            this.skinDataGridView3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinDataGridView3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.skinDataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn5});
            this.skinDataGridView3.Location = new System.Drawing.Point(6, 42);
            this.skinDataGridView3.Name = "skinDataGridView3";
            this.skinDataGridView3.ReadOnly = true;
            this.skinDataGridView3.RowHeadersVisible = false;
            this.skinDataGridView3.Size = new System.Drawing.Size(860, 420);
            this.skinDataGridView3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView3_CellClick);
            this.skinDataGridView3.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView3_CellMouseEnter);
            // 
            // dataGridViewButtonColumn5
            // 
            this.dataGridViewButtonColumn5.HeaderText = "下载";
            this.dataGridViewButtonColumn5.Name = "dataGridViewButtonColumn5";
            this.dataGridViewButtonColumn5.ReadOnly = true;
            // 
            // skinLabel17
            // 
            this.skinLabel17.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLabel17.Name = "skinLabel17";
            this.skinLabel17.Size = new System.Drawing.Size(872, 22);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.skinLabel11);
            this.tabPage5.Controls.Add(this.skinTextBox3);
            this.tabPage5.Controls.Add(this.button4);
            this.tabPage5.Controls.Add(this.skinDataGridView4);
            this.tabPage5.Controls.Add(this.skinLabel21);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(872, 492);
            this.tabPage5.Text = "常见问题";
            // 
            // skinLabel11
            // 
            this.skinLabel11.Location = new System.Drawing.Point(10, 14);
            this.skinLabel11.Name = "skinLabel11";
            this.skinLabel11.Size = new System.Drawing.Size(60, 20);
            this.skinLabel11.Text = "公告内容";
            // 
            // skinTextBox3
            // 
            this.skinTextBox3.Location = new System.Drawing.Point(75, 10);
            this.skinTextBox3.Name = "skinTextBox3";
            this.skinTextBox3.Size = new System.Drawing.Size(220, 24);
            this.skinTextBox3.MouseEnter += new System.EventHandler(this.skinTextBox3_MouseEnter);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(305, 9);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 26);
            this.button4.Text = "查询";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.MouseEnter += new System.EventHandler(this.button4_MouseEnter);
            // 
            // skinDataGridView4
            // 
            this.skinDataGridView4.AllowUserToAddRows = false;
            this.skinDataGridView4.AllowUserToDeleteRows = false;
            this.skinDataGridView4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinDataGridView4.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.skinDataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5});
            this.skinDataGridView4.Location = new System.Drawing.Point(6, 42);
            this.skinDataGridView4.Name = "skinDataGridView4";
            this.skinDataGridView4.ReadOnly = true;
            this.skinDataGridView4.RowHeadersVisible = false;
            this.skinDataGridView4.Size = new System.Drawing.Size(860, 420);
            this.skinDataGridView4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView4_CellClick);
            this.skinDataGridView4.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.skinDataGridView4_CellMouseEnter);
            // 
            // Column5
            // 
            this.Column5.HeaderText = "查看";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // skinLabel21
            // 
            this.skinLabel21.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLabel21.Name = "skinLabel21";
            this.skinLabel21.Size = new System.Drawing.Size(872, 22);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.pictureBox3);
            this.tabPage6.Controls.Add(this.label1);
            this.tabPage6.Controls.Add(this.skinComboBox2);
            this.tabPage6.Controls.Add(this.button6);
            this.tabPage6.Controls.Add(this.pictureBox4);
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.pictureBox2);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.pictureBox1);
            this.tabPage6.Controls.Add(this.label3);
            this.tabPage6.Controls.Add(this.pictureBox5);
            this.tabPage6.Controls.Add(this.label5);
            this.tabPage6.Controls.Add(this.button7);
            this.tabPage6.Controls.Add(this.skinLabel41);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(872, 492);
            this.tabPage6.Text = "快捷工具";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(30, 20);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(64, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.pictureBox3.MouseEnter += new System.EventHandler(this.pictureBox3_MouseEnter);
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 20);
            this.label1.Text = "Aisino管理软件";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinComboBox2
            // 
            this.skinComboBox2.Location = new System.Drawing.Point(130, 40);
            this.skinComboBox2.Name = "skinComboBox2";
            this.skinComboBox2.Size = new System.Drawing.Size(520, 24);
            this.skinComboBox2.MouseEnter += new System.EventHandler(this.skinComboBox2_MouseEnter);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(660, 39);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(100, 26);
            this.button6.Text = "清除访问记录";
            this.button6.Click += new System.EventHandler(this.button6_Click_1);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Location = new System.Drawing.Point(30, 130);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(64, 64);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            this.pictureBox4.MouseEnter += new System.EventHandler(this.pictureBox4_MouseEnter);
            this.pictureBox4.MouseLeave += new System.EventHandler(this.pictureBox4_MouseLeave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 20);
            this.label2.Text = "享代账";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(160, 130);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(64, 64);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click_1);
            this.pictureBox2.MouseEnter += new System.EventHandler(this.pictureBox2_MouseEnter);
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(140, 198);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 20);
            this.label4.Text = "远程协助";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(290, 130);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(262, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.Text = "发票清单（白盘）";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new System.Drawing.Point(420, 130);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(64, 64);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click_1);
            this.pictureBox5.MouseEnter += new System.EventHandler(this.pictureBox5_MouseEnter);
            this.pictureBox5.MouseLeave += new System.EventHandler(this.pictureBox5_MouseLeave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(392, 198);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.Text = "发票清单（黑盘）";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(30, 240);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(160, 28);
            this.button7.Text = "重新注册IE11支持库";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // skinLabel41
            // 
            this.skinLabel41.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLabel41.Name = "skinLabel41";
            this.skinLabel41.Size = new System.Drawing.Size(872, 22);
            // 
            // tabPage7
            // 
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(872, 492);
            this.tabPage7.Text = "退出";
            // 
            // statusStrip6
            // 
            this.statusStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel23,
            this.toolStripStatusLabel24,
            this.toolStripStatusLabel25});
            this.statusStrip6.Name = "statusStrip6";
            // 
            // toolStripStatusLabel23
            // 
            this.toolStripStatusLabel23.Name = "toolStripStatusLabel23";
            this.toolStripStatusLabel23.Text = "优企助手设备状态：未激活";
            // 
            // toolStripStatusLabel24
            // 
            this.toolStripStatusLabel24.Name = "toolStripStatusLabel24";
            this.toolStripStatusLabel24.Text = "|";
            // 
            // toolStripStatusLabel25
            // 
            this.toolStripStatusLabel25.Name = "toolStripStatusLabel25";
            this.toolStripStatusLabel25.Text = "网络状态：";
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(880, 540);
            this.Controls.Add(this.skinTabControl1);
            this.Controls.Add(this.statusStrip6);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "优企助手";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.MinimumSizeChanged += new System.EventHandler(this.FrmMain_MinimumSizeChanged);
            this.contextMenuStrip1.ResumeLayout(false);
            this.skinTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.skinTabControl2.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView1)).EndInit();
            this.tabPage13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView5)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView3)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView4)).EndInit();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.statusStrip6.ResumeLayout(false);
            this.statusStrip6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
