/*
 * Backs up an installed product. On load, ListProducts fills the combo box, and the button is
 * enabled only when the list is not empty. A click asks for a folder, turns the selected name into
 * an install path, and copies that directory into a new timestamped subfolder. Success or failure
 * is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TelroRia
{
    /// <summary>
    /// 账套备份：把所选产品的安装目录复制到用户选择目录下的 名称_yyyyMMddHHmmss
    /// </summary>
    public partial class FrmBackup : CCWin.CCSkinMain
    {
        public FrmBackup()
        {
            InitializeComponent();
        }

        private void FrmBackup_Load(object sender, EventArgs e)
        {
            button1.Enabled = ListProducts(comboBox1);
        }

        /// <summary>
        /// 列出已安装的航天信息管理软件数据，没有时提示并返回false
        /// </summary>
        internal static bool ListProducts(ComboBox comboBox)
        {
            List<string> datas = Function.GetListRegData();
            if (datas.Count == 0)
            {
                MessageBox.Show("当前电脑尚未安装任何版本Aisino管理软件！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            comboBox.Items.AddRange(datas.ToArray());
            // Selecting index 0 means comboBox1.Text already holds a product name when the button
            // is clicked.
            comboBox.SelectedIndex = 0;
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择备份存放目录";
            if (dialog.ShowDialog() != DialogResult.OK || dialog.SelectedPath == "")
            {
                return;
            }
            string source = Function.GetSoftInstallPath(comboBox1.Text);
            // The timestamp has seconds resolution, so backups taken at different times go into
            // separate folders.
            string target = Path.Combine(dialog.SelectedPath, comboBox1.Text + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            // The && checks run in order: an empty or missing source skips the copy and falls
            // through to the failure message, which shows that path.
            if (source != "" && Directory.Exists(source) && PubMethod.OperateFile.CopyDirectory(source, target, false))
            {
                MessageBox.Show("账套备份成功，备份目录：" + target, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("账套备份失败，请检查软件安装目录：" + source, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
