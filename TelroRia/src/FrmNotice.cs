/*
 * Shows one notice: the first row of the first table fills the title, a date line formatted
 * yyyy-MM-dd and the read-only body.
 */
using System.Data;

namespace TelroRia
{
    /// <summary>
    /// 公告正文
    /// </summary>
    public partial class FrmNotice : CCWin.CCSkinMain
    {
        public FrmNotice(DataSet dataset)
        {
            InitializeComponent();
            // With no rows the form opens with empty labels.
            if (dataset.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dataset.Tables[0].Rows[0];
                skinLabel1.Text = Function.isnullTostring(dr["NoticeTitle"]);
                skinLabel2.Text = "发布日期：" + string.Format("{0:yyyy-MM-dd}", dr["NoticeDate"]);
                textBox1.Text = Function.isnullTostring(dr["NoticeContent"]);
            }
        }
    }
}
