/*
 * Collects a new question's title, content and reward. The constructor fixes the asker's current
 * points and an optional expert. The button inserts the question and then deducts the reward from
 * the asker's RegPoint.
 */
using System;
using System.Windows.Forms;

namespace TelroRia
{
    /// <summary>
    /// 提问：悬赏积分从提问者积分中扣除；给定专家时问题只提交给该专家
    /// </summary>
    public partial class FrmQuestC : CCWin.CCSkinMain
    {
        private int points;
        private string expertId;

        public FrmQuestC(string points, string expertName, string expertId)
        {
            InitializeComponent();
            // points bounds the allowed reward. It is taken once from the caller's string and is
            // not rechecked against the database before the deduction.
            this.points = Function.isnullreturnint(points);
            this.expertId = expertId;
            skinLabel4.Text = "当前积分：" + this.points.ToString();
            // An empty expert name leaves the label blank, while expertId is stored as given, even
            // when empty.
            if (expertName != "")
            {
                skinLabel5.Text = "您的问题将提交给专家：" + expertName;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int reward;
            if (textBox1.Text.Trim() == "" || textBox2.Text.Trim() == "")
            {
                MessageBox.Show("问题标题和问题内容不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The reward must be a whole number from 0 to points inclusive: with 50 points, 50
            // passes and 51 is refused with the range in the message.
            if (!int.TryParse(textBox3.Text.Trim(), out reward) || reward < 0 || reward > points)
            {
                MessageBox.Show("悬赏积分只能是0到" + points.ToString() + "之间的整数！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            PubDbMethod.MysqlOperate.getmysqlcom("insert into IT_YQZS_Quest(QATitle,QAContent,QAJF,QADiskID,QADate,QAStatue,ExpID) values (@p0,@p1,@p2,@p3,@p4,'正常',@p5)", textBox1.Text.Trim(), textBox2.Text.Trim(), reward, Parmert.StrCustomerDiskID, DateTime.Now, expertId);
            PubDbMethod.MysqlOperate.getmysqlcom("update IT_YQZS_Register set RegPoint=RegPoint-@p0 where RegDiskID=@p1", reward, Parmert.StrCustomerDiskID);
            MessageBox.Show("问题提交成功", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
    }
}
