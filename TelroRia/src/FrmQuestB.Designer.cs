namespace TelroRia
{
    partial class FrmQuestB
    {
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private System.Windows.Forms.TextBox textBox1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button1;

        private void InitializeComponent()
        {
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // skinLabel1
            // 
            this.skinLabel1.Location = new System.Drawing.Point(20, 15);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(500, 20);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(20, 40);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(500, 100);
            // 
            // skinLabel2
            // 
            this.skinLabel2.Location = new System.Drawing.Point(20, 150);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(500, 20);
            this.skinLabel2.Text = "我的回答";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(20, 175);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(500, 120);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(440, 305);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 26);
            this.button1.Text = "提交";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmQuestB
            // 
            this.ClientSize = new System.Drawing.Size(540, 345);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.skinLabel2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button1);
            this.Name = "FrmQuestB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "回答问题";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
