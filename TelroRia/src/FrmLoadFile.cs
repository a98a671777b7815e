/*
 * Presents one downloadable tool taken from the first row of a query result and saves it beside
 * the executable. The constructor keeps only Tables[0].Rows[0]. When that row is absent, Load
 * disables the download button and shows a notice. Otherwise Load fills the labels from the
 * SoftName, SoftVersion, SoftContent and SoftConnect columns.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TelroRia
{
    /// <summary>
    /// 工具下载：显示所选工具的信息，下载到程序目录
    /// </summary>
    public partial class FrmLoadFile : CCWin.CCSkinMain
    {
        private DataRow softRow;

        public FrmLoadFile(DataSet dataset)
        {
            InitializeComponent();
            if (dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
            {
                softRow = dataset.Tables[0].Rows[0];
            }
        }

        private void FrmLoadFile_Load(object sender, EventArgs e)
        {
            if (softRow == null)
            {
                button1.Enabled = false;
                MessageBox.Show("本区域暂未提供该工具下载，请联系服务工程师。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            skinLabel1.Text = "工具名称：" + Function.isnullTostring(softRow["SoftName"]);
            skinLabel2.Text = "版本号：" + Function.isnullTostring(softRow["SoftVersion"]);
            textBox1.Text = Function.isnullTostring(softRow["SoftContent"]);
            skinLabel3.Text = "联系客服：" + Function.isnullTostring(softRow["SoftConnect"]);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string url = Function.isnullTostring(softRow["SoftUrl"]);
            // The file name is the text after the last '/': a URL ending in /tools/a.zip saves as
            // a.zip. A URL without '/' uses its whole text as the name.
            string localPath = Path.Combine(Application.StartupPath, url.Substring(url.LastIndexOf('/') + 1));
            // The button stays disabled during the download call. Afterwards, success is judged
            // only by whether the file exists.
            button1.Enabled = false;
            PubMethod.OperateDownLoad.FileDownFile(url, localPath, skinLabel4, skinLabel5, skinLabel6, progressBar1);
            button1.Enabled = true;
            if (File.Exists(localPath))
            {
                MessageBox.Show("下载完成，文件保存在：" + localPath, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
