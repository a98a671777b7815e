/*
 * Only reads from HKEY_LOCAL_MACHINE. Each method opens the given subkey read-only, answers from
 * it and disposes it at once. A missing key gives null or an empty string rather than an
 * exception.
 */
using Microsoft.Win32;

namespace PubMethod
{
    public static class OperateRegist
    {
        /// <summary>
        /// 读取HKEY_LOCAL_MACHINE下指定项的值，项或值不存在时返回null
        /// </summary>
        public static object ReadRegistry(string key, string valueName)
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key))
            {
                return regKey == null ? null : regKey.GetValue(valueName);
            }
        }

        /// <summary>
        /// 取HKEY_LOCAL_MACHINE下指定项的第一个子项名称，没有时返回空字符串
        /// </summary>
        public static string GetSubKeyName(string key)
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key))
            {
                if (regKey == null || regKey.SubKeyCount == 0)
                {
                    return "";
                }
                // Returns whichever name GetSubKeyNames lists first, and the count check above
                // keeps index 0 in range.
                return regKey.GetSubKeyNames()[0];
            }
        }
    }
}
