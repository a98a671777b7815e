/*
 * Restores a product's data. On load, the installed products fill the combo box; the button then
 * copies a chosen backup folder over the selected product's install path, overwriting files.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TelroRia
{
    /// <summary>
    /// 账套恢复：把用户选择的备份目录复制回所选产品的安装目录，覆盖原文件
    /// </summary>
    public partial class FrmRecovey : CCWin.CCSkinMain
    {
        public FrmRecovey()
        {
            InitializeComponent();
        }

        private void FrmRecovey_Load(object sender, EventArgs e)
        {
            // When ListProducts returns false, the restore button stays disabled.
            button1.Enabled = FrmBackup.ListProducts(comboBox1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择要恢复的备份目录";
            if (dialog.ShowDialog() != DialogResult.OK || dialog.SelectedPath == "")
            {
                return;
            }
            string target = Function.GetSoftInstallPath(comboBox1.Text);
            // Because of short-circuit order, the copy only runs for a known install path and an
            // existing folder. Any failed check or copy gives the same warning.
            if (target != "" && Directory.Exists(dialog.SelectedPath) && PubMethod.OperateFile.CopyDirectory(dialog.SelectedPath, target, true))
            {
                MessageBox.Show("账套恢复成功，恢复目录：" + target, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("账套恢复失败，请检查备份目录：" + dialog.SelectedPath, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
