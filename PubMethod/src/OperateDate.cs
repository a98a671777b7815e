/*
 * Shifts a date to a chosen weekday in its Sunday-to-Saturday week.
 */
using System;

namespace PubMethod
{
    public static class OperateDate
    {
        /// <summary>
        /// 求所给日期所在周中，所给星期对应的日期
        /// </summary>
        /// <param name="dtTag">所给日期</param>
        /// <param name="weekTag">所给星期</param>
        /// <returns>该星期在所给日期所在周中的日期</returns>
        public static DateTime getDTForWeek(DateTime dtTag, DayOfWeek weekTag)
        {
            // Sunday is 0, so from a Wednesday, Monday gives 1 − 3 = −2 days.
            double addDC = (weekTag - dtTag.DayOfWeek);
            return dtTag.AddDays(addDC);
        }
    }
}
