/*
 * Lets the current user answer a question. The constructor reads the id, title and content from
 * fixed cell positions of the grid row, and the button stores a non-blank answer in IT_YQZS_ANSW.
 */
using System;
using System.Windows.Forms;

namespace TelroRia
{
    /// <summary>
    /// 回答问题：Cells[2] 问题编号，Cells[3] 标题，Cells[4] 内容
    /// </summary>
    public partial class FrmQuestB : CCWin.CCSkinMain
    {
        private string qaid;

        public FrmQuestB(DataGridViewRow dr)
        {
            InitializeComponent();
            // The cells are read by position, so reordering the source grid's columns breaks this
            // form.
            qaid = Function.isnullTostring(dr.Cells[2].Value);
            skinLabel1.Text = "问题标题：" + Function.isnullTostring(dr.Cells[3].Value);
            textBox1.Text = Function.isnullTostring(dr.Cells[4].Value);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, and the trimmed text is what gets stored.
            if (textBox2.Text.Trim() == "")
            {
                MessageBox.Show("回答内容不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            PubDbMethod.MysqlOperate.getmysqlcom("insert into IT_YQZS_ANSW(ANQAID,ANDiskID,ANContent) values (@p0,@p1,@p2)", qaid, Parmert.StrCustomerDiskID, textBox2.Text.Trim());
            MessageBox.Show("回答提交成功", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
    }
}
