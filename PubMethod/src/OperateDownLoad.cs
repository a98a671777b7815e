/*
 * Downloads a URL to a local file in 1024-byte chunks on the calling thread. After each chunk it
 * updates three labels and a progress bar and pumps the message loop so the form repaints. When a
 * file already exists at the target path, no request is made. Any failure closes what was opened,
 * removes the partial file and reports the error in a message box instead of throwing.
 */
using System;

namespace PubMethod
{
    public static class OperateDownLoad
    {
        /// <summary>    
        /// 文件下载          
        /// </summary>  
        /// <param name="url"></param>  
        /// <param name="LocalPath"></param>
        public static void FileDownFile(string url, string LocalPath, CCWin.SkinControl.SkinLabel SumByte, CCWin.SkinControl.SkinLabel ThisByte, CCWin.SkinControl.SkinLabel Pre, System.Windows.Forms.ProgressBar Prog)
        {
            System.Net.HttpWebResponse rp = null;
            System.IO.Stream stream1 = null;
            try
            {
                // An existing file is kept even if it is incomplete, and the call then shows
                // nothing.
                if (!System.IO.File.Exists(LocalPath))
                {
                    System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                    rp = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                    long rps = rp.ContentLength;
                    // ContentLength is -1 when the server omits it; the bar, the total and the
                    // percentage are then left as they are.
                    if (rps >= 0)
                        Prog.Maximum = (int)rps;
                    System.IO.Stream stream = rp.GetResponseStream();
                    stream1 = new System.IO.FileStream(LocalPath, System.IO.FileMode.Create);
                    long CurrentValue = 0;
                    byte[] bs = new byte[1024];
                    int length = stream.Read(bs, 0, bs.Length);
                    while (length > 0)
                    {
                        CurrentValue = length + CurrentValue;
                        if (rps >= 0)
                            SumByte.Text = rps.ToString() + "字节";
                        ThisByte.Text = CurrentValue.ToString() + "字节";
                        if (rps >= 0)
                            Pre.Text = System.Convert.ToString((Math.Round(System.Convert.ToDecimal(((System.Convert.ToDouble(CurrentValue) / System.Convert.ToDouble(rps)) * 100)), 0)) + "%");
                        // DoEvents lets the labels repaint during the blocking loop, but it also
                        // lets other UI events run before the chunk is written.
                        System.Windows.Forms.Application.DoEvents();
                        stream1.Write(bs, 0, length);
                        if (rps >= 0)
                            Prog.Value = (int)CurrentValue;
                        // Read returns 0 only at the end of the response, which ends the loop.
                        length = stream.Read(bs, 0, bs.Length);
                    }
                    // On an exception the catch closes both and deletes the partial file, so a later
                    // call downloads it again.
                    stream1.Close();
                    stream.Close();
                }
            }
            catch (Exception ee)
            {
                if (stream1 != null)
                {
                    stream1.Close();
                    System.IO.File.Delete(LocalPath);
                }
                if (rp != null)
                    rp.Close();
                System.Windows.Forms.MessageBox.Show("文件下载过程中发生错误，错误描述："+ee.Message.ToString(), "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            finally
            {
            }
        }

    }
}
