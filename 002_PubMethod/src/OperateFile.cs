using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PubMethod
{
    public static class OperateFile
    {
        /// <summary>
        /// Does nothing when the source is missing; File.Move still throws if the destination
        /// already exists.
        /// </summary>
        public static void MoveFile(string sourceFileName, string destFileName)
        {
            if (File.Exists(sourceFileName))
            {
                File.Move(sourceFileName, destFileName);
            }
        }

        /// <summary>
        /// Copies files, then each subfolder recursively. Returns false only when an exception is
        /// caught here; a failed subfolder shows its own message and is not reflected in the
        /// result.
        /// </summary>
        public static bool CopyDirectory(string SourcePath, string DestinationPath,Boolean overwriteexisting)
        {
            bool success = false;
            try
            {
                if (Directory.Exists(SourcePath))
                {
                    if (!Directory.Exists(DestinationPath)) Directory.CreateDirectory(DestinationPath);
                    foreach (string fls in Directory.GetFiles(SourcePath))
                    {
                        FileInfo flinfo = new FileInfo(fls);
                        flinfo.CopyTo(Path.Combine(DestinationPath, flinfo.Name), overwriteexisting);
                    }
                    foreach (string drs in Directory.GetDirectories(SourcePath))
                    {
                        DirectoryInfo drinfo = new DirectoryInfo(drs);
                        if (!CopyDirectory(drs, Path.Combine(DestinationPath, drinfo.Name),overwriteexisting))
                        {
                            success = false;
                        }
                    }
                }
                // Also reached when SourcePath does not exist, so a missing source still returns
                // true.
                success = true;
            }
            catch (Exception ee)
            {
                MessageBox.Show("异常错误：" + ee.ToString());
            }
            finally
            {
            }
            return success;
        }

    }


}
