/*
 * Stateless string tests. Two regexes return false when the text has quote, semicolon or comment
 * marks, or whole-word SQL keywords. The other methods check number and date formats, or turn null
 * and DBNull into empty text.
 */
using System;
using System.Text.RegularExpressions;

namespace PubMethod
{
    public static class OperateString
    {
        /// <summary>
        /// 判断是否为安全的SQL字符串：含单引号、分号或注释符号时返回false
        /// </summary>
        public static bool IsSafeSqlString(string str)
        {
            // The character class holds both the ASCII and the full-width semicolon, so "a;b",
            // "a；b" and "x--y" all return false.
            return !Regex.IsMatch(str, @"['；;]|--|/\*|\*/");
        }

        /// <summary>
        /// 过滤SQL关键字：含有可执行的SQL关键字时返回false
        /// </summary>
        public static bool Filter(string str)
        {
            // Because of \b only whole words match: "selection" passes, while "SELECT *" fails
            // under IgnoreCase.
            return !Regex.IsMatch(str, @"\b(select|insert|update|delete|drop|truncate|alter|create|exec|execute|union|xp_\w*)\b", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// null及DBNull转为空字符串
        /// </summary>
        public static string NullConvertString(object InputObject)
        {
            if (InputObject == null || InputObject == DBNull.Value)
            {
                return "";
            }
            return InputObject.ToString();
        }

        /// <summary>
        /// 判断是否为正数（整数或小数）
        /// </summary>
        public static bool IsNumericNew(string str)
        {
            // Unlike IsDecimal, this rejects signs and bare points: "3.5" passes, but "-3", ".5"
            // and "3." fail.
            return Regex.IsMatch(str, @"^\d+(\.\d+)?$");
        }

        /// <summary>
        /// 判断是否为数字（可带小数）
        /// </summary>
        public static bool IsDecimal(string str)
        {
            decimal result;
            return decimal.TryParse(str, out result);
        }

        /// <summary>
        /// 判断是否为日期
        /// </summary>
        public static bool IsDate(string str)
        {
            DateTime result;
            return DateTime.TryParse(str, out result);
        }
    }
}
