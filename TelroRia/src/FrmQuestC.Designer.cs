namespace TelroRia
{
    partial class FrmQuestC
    {
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private System.Windows.Forms.TextBox textBox1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private System.Windows.Forms.TextBox textBox2;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private System.Windows.Forms.TextBox textBox3;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private System.Windows.Forms.Button button1;

        private void InitializeComponent()
        {
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // skinLabel1
            // 
            this.skinLabel1.Location = new System.Drawing.Point(20, 18);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(70, 20);
            this.skinLabel1.Text = "问题标题";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(95, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(425, 24);
            // 
            // skinLabel2
            // 
            this.skinLabel2.Location = new System.Drawing.Point(20, 50);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(70, 20);
            this.skinLabel2.Text = "问题内容";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(95, 48);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(425, 150);
            // 
            // skinLabel3
            // 
            this.skinLabel3.Location = new System.Drawing.Point(20, 213);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(70, 20);
            this.skinLabel3.Text = "悬赏积分";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(95, 210);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(80, 24);
            this.textBox3.Text = "0";
            // 
            // skinLabel4
            // 
            this.skinLabel4.Location = new System.Drawing.Point(185, 213);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(150, 20);
            // 
            // skinLabel5
            // 
            this.skinLabel5.Location = new System.Drawing.Point(20, 245);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(400, 20);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(440, 242);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 26);
            this.button1.Text = "提交";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmQuestC
            // 
            this.ClientSize = new System.Drawing.Size(540, 285);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.skinLabel2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.skinLabel3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.skinLabel4);
            this.Controls.Add(this.skinLabel5);
            this.Controls.Add(this.button1);
            this.Name = "FrmQuestC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "我要提问";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
