/*
 * Selects the Windows input language for a user from an XML file in the program folder, mapping a
 * user name to a keyboard layout name.
 */
using System.Windows.Forms;
using System.Data;

namespace PubMethod
{
    public static class OperateSrf
    {
        /// <summary>
        /// 设置输入法
        /// </summary>
        /// <param name="UserName"></param>
        public static void SetSrf(string UserName,string XmlFileName)
        {
            try
            {
                DataSet dsInputCode = new DataSet();
                string MyProjectPath = Application.StartupPath + "\\" + XmlFileName;
                // The file is read from the program folder, whatever the current directory is.
                dsInputCode.ReadXml(MyProjectPath);
                string InitInputCode = "";
                DataView dv = dsInputCode.Tables[0].DefaultView;
                for (int i = 0; i < dv.Count; i++)
                {
                    // The first row whose username matches wins; with no match the code stays
                    // empty, so only a layout with an empty name could be picked.
                    if (UserName == dv[i]["username"].ToString())
                    {
                        InitInputCode = dv[i]["inputcode"].ToString();
                        break;
                    }
                }
                InputLanguageCollection ilc = InputLanguage.InstalledInputLanguages;
                foreach (InputLanguage i1 in ilc)
                {
                    if (i1.LayoutName == InitInputCode)
                    {
                        InputLanguage.CurrentInputLanguage = i1;
                        break;
                    }
                }
            }
            catch
            {
                // A missing file, table or column lands here, and the input language is left
                // unchanged.
                MessageBox.Show("输入法设置有错误，请检查 安装目录" + XmlFileName + "文件内容");
            }           
        }
    }
}
