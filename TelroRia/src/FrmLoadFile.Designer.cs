namespace TelroRia
{
    partial class FrmLoadFile
    {
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private CCWin.SkinControl.SkinLabel skinLabel6;
        private System.Windows.Forms.ProgressBar progressBar1;

        private void InitializeComponent()
        {
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // skinLabel1
            // 
            this.skinLabel1.Location = new System.Drawing.Point(20, 15);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(400, 20);
            // 
            // skinLabel2
            // 
            this.skinLabel2.Location = new System.Drawing.Point(20, 40);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(400, 20);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(20, 65);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(400, 80);
            // 
            // skinLabel3
            // 
            this.skinLabel3.Location = new System.Drawing.Point(20, 150);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(400, 20);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(20, 180);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 26);
            this.button1.Text = "下载";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // skinLabel4
            // 
            this.skinLabel4.Location = new System.Drawing.Point(110, 185);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(120, 20);
            // 
            // skinLabel5
            // 
            this.skinLabel5.Location = new System.Drawing.Point(235, 185);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(120, 20);
            // 
            // skinLabel6
            // 
            this.skinLabel6.Location = new System.Drawing.Point(360, 185);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(60, 20);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 215);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(400, 20);
            // 
            // FrmLoadFile
            // 
            this.ClientSize = new System.Drawing.Size(440, 250);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.skinLabel2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.skinLabel3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.skinLabel4);
            this.Controls.Add(this.skinLabel5);
            this.Controls.Add(this.skinLabel6);
            this.Controls.Add(this.progressBar1);
            this.Name = "FrmLoadFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工具下载";
            this.Load += new System.EventHandler(this.FrmLoadFile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
