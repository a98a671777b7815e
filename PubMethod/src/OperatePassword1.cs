/*
 * Hashes text with MD5 over its UTF-8 bytes and returns the digest as hex. Each of the 16 bytes
 * becomes two uppercase digits through X2, so the result is always 32 characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace PubMethod
{
    public static class OperatePassword1
    {
        /// <summary>
        /// 单向加密：MD5摘要的大写十六进制串
        /// </summary>
        public static string Encrypt(string InputText)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(InputText)))
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
