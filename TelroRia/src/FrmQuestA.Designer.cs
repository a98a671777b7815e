namespace TelroRia
{
    partial class FrmQuestA
    {
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private System.Windows.Forms.TextBox textBox1;
        private CCWin.SkinControl.SkinDataGridView skinDataGridView1;
        private System.Windows.Forms.Button button1;

        private void InitializeComponent()
        {
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.skinDataGridView1 = new CCWin.SkinControl.SkinDataGridView();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // skinLabel1
            // 
            this.skinLabel1.Location = new System.Drawing.Point(20, 15);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(640, 20);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(20, 40);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(640, 90);
            // 
            // skinDataGridView1
            // 
            this.skinDataGridView1.AllowUserToAddRows = false;
            this.skinDataGridView1.AllowUserToDeleteRows = false;
            this.skinDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.skinDataGridView1.Location = new System.Drawing.Point(20, 140);
            this.skinDataGridView1.MultiSelect = false;
            this.skinDataGridView1.Name = "skinDataGridView1";
            this.skinDataGridView1.ReadOnly = true;
            this.skinDataGridView1.RowHeadersVisible = false;
            this.skinDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.skinDataGridView1.Size = new System.Drawing.Size(640, 220);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(560, 370);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 26);
            this.button1.Text = "采纳所选回复";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmQuestA
            // 
            this.ClientSize = new System.Drawing.Size(680, 410);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.skinDataGridView1);
            this.Controls.Add(this.button1);
            this.Name = "FrmQuestA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "问题详情";
            this.Load += new System.EventHandler(this.FrmQuestA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.skinDataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
