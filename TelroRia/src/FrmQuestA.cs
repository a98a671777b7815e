/*
 * Shows a question taken from a main-grid row, with its answers bound from a DataSet, and lets the
 * asker adopt one answer while the question is open. Adopting marks the answer, closes the
 * question with the answerer recorded, and adds the question's reward to the answerer's points.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TelroRia
{
    /// <summary>
    /// 查看问题及回复；未结问题的提问者可以采纳一条回复，悬赏积分转给回复者
    /// </summary>
    public partial class FrmQuestA : CCWin.CCSkinMain
    {
        private string qaid;
        /// <summary>
        /// Read once from the row's 悬赏积分 cell when the form is built; a later change in the
        /// database is not seen.
        /// </summary>
        private int reward;

        public FrmQuestA(DataGridViewRow dr, DataSet dataset)
        {
            InitializeComponent();
            qaid = Function.isnullTostring(dr.Cells["QAID"].Value);
            reward = Function.isnullreturnint(dr.Cells["悬赏积分"].Value);
            skinLabel1.Text = "问题标题：" + Function.isnullTostring(dr.Cells["问题标题"].Value);
            textBox1.Text = Function.isnullTostring(dr.Cells["问题内容"].Value);
            skinDataGridView1.DataSource = dataset.Tables[0];
            // 只有提问者本人且问题未结时才能采纳
            button1.Visible = Function.isnullTostring(dr.Cells["提问者"].Value) == Parmert.StrCustomerDiskID && Function.isnullTostring(dr.Cells["问题状态"].Value) == "";
        }

        private void FrmQuestA_Load(object sender, EventArgs e)
        {
            // The id columns are hidden after binding, in Load, but button1_Click still reads anid
            // from the hidden cell.
            skinDataGridView1.Columns["anid"].Visible = false;
            skinDataGridView1.Columns["anqaid"].Visible = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (skinDataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择要采纳的回复！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string anid = Function.isnullTostring(skinDataGridView1.CurrentRow.Cells["anid"].Value);
            string answerer = Function.isnullTostring(skinDataGridView1.CurrentRow.Cells["回复者"].Value);
            PubDbMethod.MysqlOperate.getmysqlcom("update IT_YQZS_ANSW set ANState='采纳',ANDateTime=@p0 where ANID=@p1", DateTime.Now, anid);
            PubDbMethod.MysqlOperate.getmysqlcom("update IT_YQZS_Quest set QACN='完成',QACustomer=@p0 where QAID=@p1", answerer, qaid);
            // For example, a reward of 5 raises the answerer's RegPoint by 5. The 回复者 cell must
            // hold the answerer's RegDiskID for the row to match. The three updates run as
            // separate commands.
            PubDbMethod.MysqlOperate.getmysqlcom("update IT_YQZS_Register set RegPoint=RegPoint+@p0 where RegDiskID=@p1", reward, answerer);
            MessageBox.Show("采纳成功，悬赏积分已转给回复者", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
    }
}
