namespace TelroRia
{
    partial class FrmBackup
    {
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinComboBox comboBox1;
        private System.Windows.Forms.Button button1;

        private void InitializeComponent()
        {
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.comboBox1 = new CCWin.SkinControl.SkinComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // skinLabel1
            // 
            this.skinLabel1.Location = new System.Drawing.Point(20, 23);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(90, 20);
            this.skinLabel1.Text = "管理软件数据";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(115, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(160, 24);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(285, 19);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 26);
            this.button1.Text = "备份";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmBackup
            // 
            this.ClientSize = new System.Drawing.Size(385, 70);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.Name = "FrmBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账套备份";
            this.Load += new System.EventHandler(this.FrmBackup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
