/*
 * Handles the main form's search pages and quick tools. Each search button runs two string checks
 * on its text box, shows a splash form, builds a query whose quoted values go through EscapeSql,
 * binds the first result table to a grid, and then hides and weights columns. Cell clicks in those
 * grids read values from the clicked row, sometimes from a hidden id column, and open detail,
 * answer, download or notice forms or start an external program. The points label skinLabel36 is
 * shared state: an empty value is read as an unregistered user, and it is re-queried after
 * answering or asking. Mouse-enter handlers write hint text to a per-page label, and the
 * quick-tool handlers swap images loaded from the startup folder and keep a history of login
 * addresses in Config_Url.ini.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

using CCWin;

namespace TelroRia
{
    public partial class FrmMain : CCWin.CCSkinMain
    {
        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal by doubling each backslash and each
        /// single quote, so ab'c\d becomes ab''c\\d. Null gives an empty string, so callers can
        /// pass cell values or fields without checking them first.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region 优企助手
        /// <summary>
        /// Column 0 shows the engineer's details from cells 2 to 5 of the clicked row, and column 1
        /// opens a link built from the ServiceQQ cell. Header clicks carry RowIndex -1 and are
        /// ignored.
        /// </summary>
        private void skinDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (skinDataGridView2.Rows.Count > 0)
            {
                if (e.ColumnIndex == 0 && e.RowIndex != -1)
                {
                    // Cells 2 to 5 are each read with Value.ToString(), so every one of them must
                    // hold a value or the call throws.
                    MessageBox.Show("详细信息" + Environment.NewLine + "姓名：" + skinDataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString() + Environment.NewLine + skinDataGridView2.Rows[e.RowIndex].Cells[3].Value.ToString() + Environment.NewLine + "擅长领域：" + skinDataGridView2.Rows[e.RowIndex].Cells[4].Value.ToString() + Environment.NewLine + "所在区域：" + skinDataGridView2.Rows[e.RowIndex].Cells[5].Value.ToString(), "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            if (skinDataGridView2.Rows.Count > 0)
            {
                if (e.ColumnIndex == 1 && e.RowIndex != -1)
                {
                    // The ServiceQQ cell is passed through Function.isnullTostring and placed in
                    // the uin parameter of the link.
                    string Url = "http://wpa.qq.com/msgrd?v=3&uin=" + Function.isnullTostring(skinDataGridView2.Rows[e.RowIndex].Cells["ServiceQQ"].Value) + "&site=qq&menu=yes";
                    // Process.Start with a URL string hands it to the shell, which opens it with
                    // the handler registered for the scheme.
                    System.Diagnostics.Process.Start(Url);
                }
            }
        }

        /// <summary>
        /// Searches questions. Both string checks must pass before anything is queried. The
        /// checkbox chooses between public questions and the current user's own, and the combo
        /// chooses all, closed or open ones.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The two checks run in turn and each rejects with its own message. EscapeSql is still
            // applied when the same text is placed in the query.
            if (!PubMethod.OperateString.IsSafeSqlString(skinTextBox1.SkinTxt.Text))
            {
                MessageBox.Show("查询条件中存在非法字符，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!PubMethod.OperateString.Filter(skinTextBox1.SkinTxt.Text))
            {
                MessageBox.Show("查询条件中中存在非法字符，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SplashScreen.Show(typeof(Form_正在连接服务器));
            // strsql stays empty if the combo text is none of the three choices tested below.
            string strsql = "";

            // Unchecked: active questions (QAStatue '正常') with an empty ExpID from any asker,
            // matched by LIKE '%text%'. An empty search text matches every such row whose content
            // is not null.
            if (skinCheckBox1.Checked == false)
            {
                // '全部' adds no status filter, '已结' requires QACN to be '完成', and '未结' requires
                // QACN to be null.
                if (skinComboBox1.Text == "全部")
                {
                    // Correlated subqueries add the asker's and answerer's regcan looked up by
                    // disk ID, plus the count of answers in IT_YQZS_ANSW.
                    strsql = "select QAID, QATitle as 问题标题,QAContent as 问题内容,QAJF as 悬赏积分,QADiskID as 提问者,QACustomer as 回复者,QADate as 提问日期,QACN as 问题状态,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QADiskID=b.RegDiskID ) as 提问人,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QACustomer=b.RegDiskID  ) as 回复人 , (select COUNT(*) from IT_YQZS_ANSW  b where IT_YQZS_Quest.QAID=b.ANQAID  ) as 回复量 from IT_YQZS_Quest where QAContent like '%" + EscapeSql(skinTextBox1.SkinTxt.Text) + "%' and QAStatue='正常' and ExpID='' order by QADate desc";
                }
                else if (skinComboBox1.Text == "已结")
                {
                    strsql = "select QAID, QATitle as 问题标题,QAContent as 问题内容,QAJF as 悬赏积分,QADiskID as 提问者,QACustomer as 回复者,QADate as 提问日期,QACN as 问题状态,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QADiskID=b.RegDiskID ) as 提问人,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QACustomer=b.RegDiskID  ) as 回复人, (select COUNT(*) from IT_YQZS_ANSW  b where IT_YQZS_Quest.QAID=b.ANQAID  ) as 回复量 from IT_YQZS_Quest where QAContent like '%" + EscapeSql(skinTextBox1.SkinTxt.Text) + "%' and QAStatue='正常' and QACN='完成' and ExpID='' order by QADate desc";
                }
                else if (skinComboBox1.Text == "未结")
                {
                    strsql = "select QAID, QATitle as 问题标题,QAContent as 问题内容,QAJF as 悬赏积分,QADiskID as 提问者,QACustomer as 回复者,QADate as 提问日期,QACN as 问题状态,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QADiskID=b.RegDiskID ) as 提问人,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QACustomer=b.RegDiskID  ) as 回复人, (select COUNT(*) from IT_YQZS_ANSW  b where IT_YQZS_Quest.QAID=b.ANQAID  ) as 回复量 from IT_YQZS_Quest where QAContent like '%" + EscapeSql(skinTextBox1.SkinTxt.Text) + "%' and QAStatue='正常' and QACN is null and ExpID='' order by QADate desc";
                }
            }
            else
            {
                // Checked: only rows whose QADiskID equals Parmert.StrCustomerDiskID, with no
                // ExpID condition. This includes questions sent to an expert, and an extra 专家坐席
                // column gives that expert's name.
                if (skinComboBox1.Text == "全部")
                {
                    strsql = "select QAID, QATitle as 问题标题,QAContent as 问题内容,QAJF as 悬赏积分,QADiskID as 提问者,QACustomer as 回复者,QADate as 提问日期,QACN as 问题状态,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QADiskID=b.RegDiskID ) as 提问人,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QACustomer=b.RegDiskID  ) as 回复人, (select COUNT(*) from IT_YQZS_ANSW  b where IT_YQZS_Quest.QAID=b.ANQAID  ) as 回复量,(select expname FROM IT_YQZS_Exp b where b.expid=IT_YQZS_Quest.expid) as 专家坐席 from IT_YQZS_Quest where  QADiskID = '" + EscapeSql(Parmert.StrCustomerDiskID) + "' and QAContent like '%" + EscapeSql(skinTextBox1.SkinTxt.Text) + "%' and QAStatue='正常'  order by QADate desc";
                }
                else if (skinComboBox1.Text == "已结")
                {
                    strsql = "select QAID, QATitle as 问题标题,QAContent as 问题内容,QAJF as 悬赏积分,QADiskID as 提问者,QACustomer as 回复者,QADate as 提问日期,QACN as 问题状态,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QADiskID=b.RegDiskID ) as 提问人,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QACustomer=b.RegDiskID  ) as 回复人, (select COUNT(*) from IT_YQZS_ANSW  b where IT_YQZS_Quest.QAID=b.ANQAID  ) as 回复量,(select expname FROM IT_YQZS_Exp b where b.expid=IT_YQZS_Quest.expid) as 专家坐席 from IT_YQZS_Quest where  QADiskID = '" + EscapeSql(Parmert.StrCustomerDiskID) + "' and QAContent like '%" + EscapeSql(skinTextBox1.SkinTxt.Text) + "%' and QAStatue='正常' and QACN='完成' order by QADate desc";
                }
                else if (skinComboBox1.Text == "未结")
                {
                    strsql = "select QAID, QATitle as 问题标题,QAContent as 问题内容,QAJF as 悬赏积分,QADiskID as 提问者,QACustomer as 回复者,QADate as 提问日期,QACN as 问题状态,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QADiskID=b.RegDiskID ) as 提问人,(select regcan from IT_YQZS_Register b where IT_YQZS_Quest.QACustomer=b.RegDiskID  ) as 回复人, (select COUNT(*) from IT_YQZS_ANSW  b where IT_YQZS_Quest.QAID=b.ANQAID  ) as 回复量,(select expname FROM IT_YQZS_Exp b where b.expid=IT_YQZS_Quest.expid) as 专家坐席 from IT_YQZS_Quest where  QADiskID = '" + EscapeSql(Parmert.StrCustomerDiskID) + "' and QAContent like '%" + EscapeSql(skinTextBox1.SkinTxt.Text) + "%' and QAStatue='正常' and QACN is null order by QADate desc";
                }
            }

            // Selects tab 0. skinTabControl2_SelectedIndexChanged only acts on index 1, so this
            // switch loads nothing extra.
            skinTabControl2.SelectedIndex = 0;
            // Only the first table of the returned DataSet is bound.
            skinDataGridView1.DataSource = PubDbMethod.MysqlOperate.getmysqldata(strsql).Tables[0];
            skinDataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Column 2 is hidden rather than removed because skinDataGridView1_CellClick reads it
            // as the question id for the answer lookup. Columns 6 and 7 are hidden as well.
            skinDataGridView1.Columns[2].Visible = false;
            skinDataGridView1.Columns[6].Visible = false;
            skinDataGridView1.Columns[7].Visible = false;
            // Under fill sizing these weights are relative, so column 4 at 300 gets two and a half
            // times the share of a column at 120.
            skinDataGridView1.Columns[0].FillWeight = 120;
            skinDataGridView1.Columns[1].FillWeight = 120;
            skinDataGridView1.Columns[3].FillWeight = 180;
            skinDataGridView1.Columns[4].FillWeight = 300;
            skinDataGridView1.Columns[5].FillWeight = 120;
            skinDataGridView1.Columns[6].FillWeight = 100;
            skinDataGridView1.Columns[7].FillWeight = 100;
            skinDataGridView1.Columns[8].FillWeight = 140;
            skinDataGridView1.Columns[9].FillWeight = 140;
            // Closes the splash shown before the query.
            SplashScreen.Close();
        }

        /// <summary>
        /// Column 0 opens the answers to the clicked question. Column 1 opens the answer form and
        /// then refreshes the points label.
        /// </summary>
        private void skinDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (skinDataGridView1.Rows.Count > 0 && e.RowIndex > -1 && e.ColumnIndex == 0)//查看回复内容
            {
                // The question id comes from cell 2, the column hidden by button2_Click, passed
                // through Function.isnull and EscapeSql before it is quoted.
                string strsql = "select anid,anqaid,andiskid as 回复者,ancontent as 回复结果,anstate as 采纳状态,andatetime as 采纳时间,(select regcan from IT_YQZS_Register b where IT_YQZS_ANSW.ANDiskID=b.RegDiskID  ) as 回复人 from IT_YQZS_ANSW WHERE ANQAID='" + EscapeSql(Function.isnull(skinDataGridView1.Rows[e.RowIndex].Cells[2].Value)) + "'";
                DataSet ds = PubDbMethod.MysqlOperate.getmysqldata(strsql);
                DataGridViewRow dr = skinDataGridView1.Rows[e.RowIndex];
                // FrmQuestA receives both the grid row and the answer DataSet, and ShowDialog
                // blocks until it closes.
                FrmQuestA frmQuestA = new FrmQuestA(dr, ds);
                frmQuestA.ShowDialog();
            }
            else if (skinDataGridView1.Rows.Count > 0 && e.RowIndex > -1 && e.ColumnIndex == 1)//回复问题
            {
                DataGridViewRow dr = skinDataGridView1.Rows[e.RowIndex];
                FrmQuestB frmQuestB = new FrmQuestB(dr);
                frmQuestB.ShowDialog();

                // Runs only after FrmQuestB closes, since ShowDialog is modal. The label therefore
                // shows the regpoint stored for the current disk ID after any answer was saved.
                string strsql1 = "select regpoint from IT_YQZS_Register where regdiskid='" + EscapeSql(Parmert.StrCustomerDiskID) + "'";
                skinLabel36.Text = Function.isnullTostring(PubDbMethod.MysqlOperate.getmysqlScalar(strsql1));
            }
        }
        #endregion
        #region 下载资料
        /// <summary>
        /// Lists software rows for the region (SoftProvice equal to AearName) marked '显示', filtered
        /// by name with LIKE and ordered by SoftSort.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!PubMethod.OperateString.IsSafeSqlString(skinTextBox2.SkinTxt.Text))
            {
                MessageBox.Show("查询条件中存在非法字符，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!PubMethod.OperateString.Filter(skinTextBox2.SkinTxt.Text))
            {
                MessageBox.Show("查询条件中中存在非法字符，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SplashScreen.Show(typeof(Form_正在连接服务器));
            string strsql = "select softID, SoftName as 软件名称,SoftVersion as 版本号,SoftContent as 功能说明,SoftConnect as 联系客服,SoftGUID from IT_YQZS_SoftInfo where SoftProvice='" + EscapeSql(AearName) + "' and SoftShow='显示' and SoftName like '%" + EscapeSql(skinTextBox2.SkinTxt.Text) + "%' order by SoftSort";
            skinDataGridView3.DataSource = PubDbMethod.MysqlOperate.getmysqldata(strsql).Tables[0];
            skinDataGridView3.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Columns 1 and 6 are only hidden. skinDataGridView3_CellClick still reads cell 1 as
            // the softid.
            skinDataGridView3.Columns[1].Visible = false;
            skinDataGridView3.Columns[6].Visible = false;
            SplashScreen.Close();
        }

        private void skinDataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (skinDataGridView3.Rows.Count > 0)
            {

                if (e.ColumnIndex == 0 && e.RowIndex != -1)
                {
                    // Re-queries the full IT_YQZS_SoftInfo row by the softid in hidden cell 1, so
                    // FrmLoadFile gets every column and not just those bound to the grid.
                    DataSet dataset = PubDbMethod.MysqlOperate.getmysqldata("select * from IT_YQZS_SoftInfo where softid='" + EscapeSql(Convert.ToString(skinDataGridView3.Rows[e.RowIndex].Cells[1].Value)) + "'");
                    FrmLoadFile frmLoadFile = new FrmLoadFile(dataset);
                    // Show is used rather than ShowDialog, so the main form stays usable while
                    // this form is open.
                    frmLoadFile.Show();
                }

            }
        }
        #endregion
        #region 常见问题
        /// <summary>
        /// Same pattern as the software search but against IT_YQZS_Notice: a region match on
        /// NoticeProvice, a LIKE on content, visible rows only, ordered by noticsort.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (!PubMethod.OperateString.IsSafeSqlString(skinTextBox3.SkinTxt.Text))
            {
                MessageBox.Show("查询条件中存在非法字符，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!PubMethod.OperateString.Filter(skinTextBox3.SkinTxt.Text))
            {
                MessageBox.Show("查询条件中中存在非法字符，请修改后重新提交", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SplashScreen.Show(typeof(Form_正在连接服务器));
            string strsql = "select NoticeID, NoticeTitle as 通知标题,NoticeContent as 通知内容,NoticeDate as 发布日期 from IT_YQZS_Notice where NoticeProvice='" + EscapeSql(AearName) + "' and NoticeContent like '%" + EscapeSql(skinTextBox3.SkinTxt.Text) + "%'  and NoticShow='显示'  order by noticsort";
            skinDataGridView4.DataSource = PubDbMethod.MysqlOperate.getmysqldata(strsql).Tables[0];
            skinDataGridView4.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Column 1 stays in the grid because skinDataGridView4_CellClick reads it as the
            // NoticeID.
            skinDataGridView4.Columns[1].Visible = false;
            SplashScreen.Close();
        }

        private void skinDataGridView4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (skinDataGridView4.Rows.Count > 0)
            {

                if (e.ColumnIndex == 0 && e.RowIndex != -1)
                {
                    // Fetches the whole notice row by that id and shows it modally in FrmNotice.
                    DataSet dataset = PubDbMethod.MysqlOperate.getmysqldata("select * from IT_YQZS_Notice where NoticeID='" + EscapeSql(Convert.ToString(skinDataGridView4.Rows[e.RowIndex].Cells[1].Value)) + "'");
                    FrmNotice frmNotice = new FrmNotice(dataset);
                    frmNotice.ShowDialog();
                }

            }
        }
        #endregion
        #region 状态栏提示信息
        /// <summary>
        /// 优企助手  
        /// </summary>
        private void skinTextBox1_MouseEnter(object sender, EventArgs e)
        {
            // Each hint handler writes to its own page's label: skinLabel8 for questions,
            // skinLabel17 for software, skinLabel21 for notices, skinLabel24 for personal info,
            // skinLabel2 for engineers and skinLabel41 for quick tools.
            skinLabel8.Text = "录入需要查询问题的内容（支持模糊查询）";
        }



        private void skinComboBox1_MouseEnter(object sender, EventArgs e)
        {
            skinLabel8.Text = "选择查询问题状态";
        }

        private void skinCheckBox1_MouseEnter(object sender, EventArgs e)
        {
            skinLabel8.Text = "如果勾选了表示只查询我提交的问题";
        }

        private void button2_MouseEnter(object sender, EventArgs e)
        {
            skinLabel8.Text = "根据前面录入的查询条件开始查询";
        }

        private void skinDataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have RowIndex -1 and leave the hint unchanged. Only columns 0 and 1 set
            // text, and other columns keep whatever hint was shown last.
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 0)
                {
                    skinLabel8.Text = "查看问题的详细信息";
                }
                else if (e.ColumnIndex == 1)
                {
                    skinLabel8.Text = "回答问题，赢得积分";
                }
            }
        }
        /// <summary>
        ///  下载资料
        /// </summary>
        private void skinTextBox2_MouseEnter(object sender, EventArgs e)
        {
            skinLabel17.Text = "录入查询条件，可以是工具标题包含的内容";
        }

        private void button3_MouseEnter(object sender, EventArgs e)
        {
            skinLabel17.Text = "根据录入查询条件开始查询";
        }

        private void skinDataGridView3_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 0)
                {
                    skinLabel17.Text = "点击下载工具，可以免费试用";
                }
            }
        }
        #endregion
        #region 常见问题
        /// <summary>
        /// 常见问题
        /// </summary>
        private void skinTextBox3_MouseEnter(object sender, EventArgs e)
        {
            skinLabel21.Text = "录入查询条件，可以是公告正文包含的内容";
        }

        private void button4_MouseEnter(object sender, EventArgs e)
        {
            skinLabel21.Text = "根据录入查询条件开始查询";
        }

        private void skinDataGridView4_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 0)
                {
                    skinLabel21.Text = "点击查看，可以查看公告正文";
                }
            }
        }
        #endregion
        #region 个人信息
        /// <summary>
        /// 个人信息
        /// </summary>
        private void textBox1_MouseEnter(object sender, EventArgs e)
        {
            skinLabel24.Text = "优企助手盒子唯一编码，是从盒子中读出的一串字母和数字，不能修改";
        }
        private void textBox15_MouseEnter(object sender, EventArgs e)
        {
            skinLabel24.Text = "如果是财务软件用户，请录入加密卡号，如果非财务软件用户，可以不用录入";
        }
        private void textBox5_MouseEnter(object sender, EventArgs e)
        {
            skinLabel24.Text = "此项需要录入Aisino财务软件或者优企助手操作人";
        }
        private void textBox9_MouseEnter(object sender, EventArgs e)
        {
            skinLabel24.Text = "此项需要录入Aisino财务软件或者优企助手操作人联系电话";
        }
        private void comboBox1_MouseEnter(object sender, EventArgs e)
        {
            skinLabel24.Text = "根据使用人所在地区请选择此项，系统会根据地区分配服务工程师";
        }
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            skinLabel24.Text = "保存数据";
        }
        private void skinDataGridView2_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 0)
                {
                    skinLabel2.Text = "查看服务工程师详细信息";
                }
                else if (e.ColumnIndex == 1)
                {
                    skinLabel2.Text = "使用QQ远程提供远程服务";
                }
            }
        }
        #endregion
        #region 快捷访问链接
        /// <summary>
        /// 快捷访问链接
        /// </summary>
        private void skinLabel36_MouseEnter(object sender, EventArgs e)
        {
            // This hint goes to skinLabel24, the personal-info label, not to skinLabel36 itself.
            skinLabel24.Text = "当前积分，新注册用户赠送50积分，回答问题即可获取积分，积分可兑换服务或者软件";
        }

        #endregion

        private void skinLabel36_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks a new question. A non-empty points label is taken to mean the user is registered,
        /// and an empty one shows a message instead.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {

            if (skinLabel36.Text != "")
            {
                // The two empty strings mean no expert is chosen. skinDataGridView5_CellClick
                // passes an expert's name and id in the same places.
                FrmQuestC frmQuestC = new FrmQuestC(skinLabel36.Text, "", "");
                frmQuestC.ShowDialog();
                // After the modal dialog closes, the points are re-read and button2_Click runs
                // with null arguments to repeat the current search, so a new question can appear.
                // button2_Click does not read sender or e.
                SplashScreen.Show(typeof(Form_正在连接服务器));
                string strsql1 = "select regpoint from IT_YQZS_Register where regdiskid='" + EscapeSql(Parmert.StrCustomerDiskID) + "'";
                skinLabel36.Text = Function.isnullTostring(PubDbMethod.MysqlOperate.getmysqlScalar(strsql1));
                button2_Click(null, null);
                SplashScreen.Close();
            }
            else
            {
                MessageBox.Show("该优企助手用户未注册，不能提问。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region 快捷工具
        /// <summary>
        /// Hover handlers set the form's hand cursor and load a hover image from the startup folder
        /// with PictureBox.Load, which reads the file on every enter. The matching MouseLeave loads
        /// the _bj image and restores the default cursor.
        /// </summary>
        private void pictureBox3_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            pictureBox3.Load(Path.Combine(Application.StartupPath, "kndcx.png"));
            skinLabel41.Text = "根据网址打开航天信息Aisino产品，系统默认是云A6，如果要打开本地请修改为本地网址。";

        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            pictureBox3.Load(Path.Combine(Application.StartupPath, "kndcx_bj.PNG"));
            this.Cursor = Cursors.Default;

        }

        private void pictureBox4_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            pictureBox4.Load(Path.Combine(Application.StartupPath, "xzqhdm1.png"));
            skinLabel41.Text = "打开享代账网站。";
        }

        private void pictureBox4_MouseLeave(object sender, EventArgs e)
        {
            pictureBox4.Load(Path.Combine(Application.StartupPath, "xzqhdm1_bj.PNG"));
            this.Cursor = Cursors.Default;

        }

        #endregion

        /// <summary>
        /// Saves the address to the history file and opens it. Empty or whitespace-only text is
        /// rejected, but the untrimmed text is what gets saved and launched, so " x" is stored with
        /// its leading space.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            if (skinComboBox2.Text.Trim() == "")
            {
                MessageBox.Show("航天信息Aisino管理软件登陆地址不能为空。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (System.IO.File.Exists(Application.StartupPath + "\\Config_Url.ini"))
            {
                // The new address is compared with each saved line, so it is appended unless the
                // same address is already kept.
                String[] keptUrls = System.IO.File.ReadAllLines(Application.StartupPath + "\\Config_Url.ini");
                // Array.IndexOf uses exact, case-sensitive string equality, so an address that
                // differs from a kept line only in case or spacing is appended as a new line.
                if (Array.IndexOf(keptUrls, skinComboBox2.Text) == -1)
                {
                    string[] lines = { skinComboBox2.Text };
                    System.IO.File.AppendAllLines(Application.StartupPath + "\\Config_Url.ini", lines, Encoding.UTF8);
                }
            }
            else
            {
                string[] lines = { skinComboBox2.Text };
                // With no file yet, WriteAllLines creates it with this single address.
                System.IO.File.WriteAllLines(Application.StartupPath + "\\Config_Url.ini", lines, Encoding.UTF8);
            }
            // The combo text is passed unchanged as the command-line argument to iexplore.exe.
            System.Diagnostics.Process.Start("iexplore.exe", skinComboBox2.Text);

        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", "http://www.ledger-service.example");
        }
        #region 发票查询工具 

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            pictureBox1.Load(Path.Combine(Application.StartupPath, "zbcx.png"));
            skinLabel41.Text = "主要用于航天信息（白盘）开票软件发票清单开具，千行清单秒级开。";

        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Load(Path.Combine(Application.StartupPath, "zbcx_bj.PNG"));
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Starts the local tool if its exe exists under the startup folder. Otherwise it looks up
        /// the '发票清单工具' row for this region and opens FrmLoadFile with it, as the software grid
        /// does.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {

            if (System.IO.File.Exists(Application.StartupPath + "\\票助手\\票助手.exe"))
            {
                System.Diagnostics.Process.Start(Application.StartupPath + "\\票助手\\票助手.exe");
            }
            else
            {
                DataSet dataset = PubDbMethod.MysqlOperate.getmysqldata("select * from IT_YQZS_SoftInfo where SoftProvice='" + EscapeSql(AearName) + "' and SoftShow='显示' and SoftName='发票清单工具'");
                FrmLoadFile frmLoadFile = new FrmLoadFile(dataset);
                frmLoadFile.Show();
            }

        }
        #endregion
        #region 在线咨询
        /// <summary>
        /// Loads the expert list each time tab 1 is selected, so returning to that tab re-reads
        /// expert status. Any other index does nothing.
        /// </summary>
        private void skinTabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skinTabControl2.SelectedIndex == 1)
            {
                SplashScreen.Show(typeof(Form_正在连接服务器));
                // Only experts whose ExpUser is '可用' are listed, ordered by ExpSort.
                string strsql = "select Expid, expname as 专家姓名,ExpTitle as 资格认证,ExpYear as 从业年限,ExpGood as 采纳数,ExpAnsw as 回答数,ExpLabel as 专家标签,ExpStatue as 专家状态 from IT_YQZS_Exp where ExpUser='可用' order by ExpSort";
                skinDataGridView5.DataSource = PubDbMethod.MysqlOperate.getmysqldata(strsql).Tables[0];
                skinDataGridView5.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // Column 1 is hidden by index. skinDataGridView5_CellClick finds its cells by
                // column name, so it does not depend on that index.
                skinDataGridView5.Columns[1].Visible = false;
                SplashScreen.Close();
            }
        }

        /// <summary>
        /// Column 0 starts a question to the chosen expert. An expert whose status reads '离线' is
        /// refused first, and then the same registration test as button5_Click_1 applies.
        /// </summary>
        private void skinDataGridView5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == 0)
            {
                if (skinDataGridView5.Rows.Count > 0)
                {
                    // Cells are found by the column aliases from the expert query, so renaming an
                    // alias there breaks these lookups.
                    if (Function.isnull(skinDataGridView5.Rows[e.RowIndex].Cells["专家状态"].Value) == "离线")
                    {
                        MessageBox.Show("所选专家离线，请选择其它专家咨询。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // An empty points label again stands for an unregistered user.
                    if (skinLabel36.Text != "")
                    {
                        // The expert's name and Expid fill the two arguments that button5_Click_1
                        // leaves empty.
                        FrmQuestC frmQuestC = new FrmQuestC(skinLabel36.Text, Function.isnull(skinDataGridView5.Rows[e.RowIndex].Cells["专家姓名"].Value), Function.isnull(skinDataGridView5.Rows[e.RowIndex].Cells["Expid"].Value));
                        frmQuestC.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("该优企助手用户未注册，不能提问。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        #endregion
        #region 远程连接
        /// <summary>
        /// Clears the saved addresses both from the combo box and from the history file.
        /// </summary>
        private void button6_Click_1(object sender, EventArgs e)//清除访问记录
        {
            // The combo items and text are cleared whether or not the file exists.
            skinComboBox2.Items.Clear();
            skinComboBox2.Text = "";
            if (System.IO.File.Exists(Application.StartupPath + "\\Config_Url.ini"))
            {
                // The file is emptied rather than deleted, so the next login keeps the append
                // branch, and the next address is written since no kept line matches it.
                System.IO.File.WriteAllText(Application.StartupPath + "\\Config_Url.ini", "", Encoding.UTF8);
            }
        }

        private void skinComboBox2_MouseEnter(object sender, EventArgs e)
        {
            skinLabel41.Text = "针对A3 3.0及A6 6.0以上版本，主要用于配置航天信息Aisino财务软件访问地址。";
        }



        /// <summary>
        /// Runs RegisterDllAndOcx.bat only when both it and ie11.reg are in the startup folder. If
        /// either is missing, nothing happens and no message is shown.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)//重新注册IE11支持库
        {
            if (System.IO.File.Exists(Application.StartupPath + "\\RegisterDllAndOcx.bat"))
            {
                if (System.IO.File.Exists(Application.StartupPath + "\\ie11.reg"))
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\RegisterDllAndOcx.bat");
                }
            }
        }
        #endregion

        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            // Like the other quick-tool hover handlers, this sets the cursor, loads the hover
            // image and writes the hint to skinLabel41.
            this.Cursor = Cursors.Hand;
            pictureBox2.Load(Path.Combine(Application.StartupPath, "dbfdc.png"));
            skinLabel41.Text = "打开远程协助工用，联系服务工程师快速远程协助。";
        }


    }
}
