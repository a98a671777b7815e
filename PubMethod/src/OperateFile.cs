/*
 * Moves a file if it exists and copies a directory tree, reporting copy failures through a message
 * box and a false result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PubMethod
{
    public static class OperateFile
    {
        public static void MoveFile(string sourceFileName, string destFileName)
        {
            // A missing source is ignored without a message; File.Move throws if the destination
            // already exists, and that exception reaches the caller.
            if (File.Exists(sourceFileName))
            {
                File.Move(sourceFileName, destFileName);
            }
        }

        /// <summary>
        /// Copies files, then each subfolder recursively. Returns false when an exception is caught
        /// here or a subfolder failed; a failed subfolder shows its own message.
        /// </summary>
        public static bool CopyDirectory(string SourcePath, string DestinationPath,Boolean overwriteexisting)
        {
            bool success = true;
            try
            {
                if (Directory.Exists(SourcePath))
                {
                    if (!Directory.Exists(DestinationPath)) Directory.CreateDirectory(DestinationPath);
                    foreach (string fls in Directory.GetFiles(SourcePath))
                    {
                        FileInfo flinfo = new FileInfo(fls);
                        // With overwriteexisting false, an existing target file throws, which
                        // skips this level's remaining files and subfolders and returns false.
                        flinfo.CopyTo(Path.Combine(DestinationPath, flinfo.Name), overwriteexisting);
                    }
                    foreach (string drs in Directory.GetDirectories(SourcePath))
                    {
                        DirectoryInfo drinfo = new DirectoryInfo(drs);
                        // A subfolder's exception is caught in its own call, so its siblings are
                        // still copied and only the flag records the failure.
                        if (!CopyDirectory(drs, Path.Combine(DestinationPath, drinfo.Name),overwriteexisting))
                        {
                            success = false;
                        }
                    }
                }
                // A missing SourcePath copies nothing and still returns true.
            }
            catch (Exception ee)
            {
                success = false;
                MessageBox.Show("异常错误：" + ee.ToString());
            }
            finally
            {
            }
            return success;
        }

    }


}
