/*
 * Handles the main form's tool icons and an answer-grid hint. Hovering over an icon swaps its
 * image, sets the hand cursor and shows a description; leaving restores them. A click starts the
 * tool's executable from the startup folder if it exists. Otherwise it loads the tool's visible
 * download rows for the user's region from IT_YQZS_SoftInfo and passes that DataSet to a
 * FrmLoadFile window, which in the tests downloads the file beside the program. Dispose releases
 * the designer components before the base form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using CCWin.SkinControl;
using System.IO;

namespace TelroRia {
    public partial class FrmMain : CCWin.CCSkinMain {
        /// <summary>
        /// Reverses the hover state. The image is read from the startup folder on every leave, so a
        /// missing PNG makes PictureBox.Load throw here.
        /// </summary>
        private void pictureBox2_MouseLeave(object sender, EventArgs e) {
            pictureBox2.Load(Path.Combine(Application.StartupPath, "dbfdc_bj.PNG"));
            this.Cursor = Cursors.Default;
        }

        private void pictureBox2_Click_1(object sender, EventArgs e) {
            // The tool path is relative to the startup folder, not the working directory. The
            // database is queried only when the executable is absent.
            if (System.IO.File.Exists(Application.StartupPath + "\\Sun.exe")) {
                Process.Start(Application.StartupPath + "\\Sun.exe");
            } else {
                // Rows are matched by the user's region, the visible flag and this exact tool
                // name.
                DataSet dtsourse = PubDbMethod.MysqlOperate.getmysqldata(@"select * from IT_YQZS_SoftInfo where SoftProvice='" + EscapeSql(AearName) + "' and SoftShow='显示' and SoftName='远程协助工具'");
                // The window is shown modeless, so this handler returns at once. When no row
                // matches, the empty DataSet is passed on unchanged.
                FrmLoadFile frmloadfile = new FrmLoadFile(dtsourse);
                frmloadfile.Show();
            }
        }


        private void pictureBox5_MouseEnter(object sender, EventArgs e) {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox5.Load(Path.Combine(Application.StartupPath, "jbcx.png"));
            skinLabel41.Text = "主要用于百旺（黑盘）开票软件发票清单开具，千行清单秒级开。";
        }

        private void pictureBox5_MouseLeave(object sender, EventArgs e) {
            pictureBox5.Load(Path.Combine(Application.StartupPath, "jbcx_bj.PNG"));
            this.Cursor = Cursors.Default;

        }

        private void pictureBox5_Click_1(object sender, EventArgs e) {  
            // Same launch-or-download pattern as the remote tool, but here the executable lives in
            // a subfolder of the startup folder and the download row is looked up by a different
            // SoftName.
            if (System.IO.File.Exists(Application.StartupPath + @"\百旺票助手\票助手.exe")) {
                Process.Start(Application.StartupPath + @"\百旺票助手\票助手.exe");
            } else {
                DataSet dtsourse = PubDbMethod.MysqlOperate.getmysqldata(@"select * from IT_YQZS_SoftInfo where SoftProvice='" + EscapeSql(AearName) + "' and SoftShow='显示' and SoftName='发票清单工具税控盘版'");
                FrmLoadFile frmloadfile = new FrmLoadFile(dtsourse);
                frmloadfile.Show();
            }
        }

        private void skinDataGridView5_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            // RowIndex is -1 for the column header, so the hint only changes when hovering a data
            // cell in the first column.
            if (e.RowIndex > -1) {//行索引是大于-1开始，列索引0到N。  
                if (e.ColumnIndex == 0) {
                    skinLabel8.Text = "向专家提问，您的问题只有专家才能看到，专家的答复也只有您自己才能看到";
                }
            }

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finaliser, where
            // other managed objects may already be gone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
