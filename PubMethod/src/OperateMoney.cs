/*
 * Converts a decimal amount to uppercase Chinese numerals with place names down to 分. The sign is
 * dropped, the amount is rounded to two places and turned into a string of cents, and each digit
 * is paired with the place name at the same position. A run of zeros collapses into a single 零,
 * and a 万 or 亿 group that is all zeros is left out. More than 13 integer digits returns 溢出, and
 * zero returns 零元整.
 */
using System;
using System.Windows.Forms;

namespace PubMethod
{
   public static class OperateMoney
    {
       /// <summary>
       /// 金额转大写
       /// </summary>
       /// <param name="num">小写金额数字</param>
       /// <returns></returns>
       public static string CmycurD(decimal num)
       {
           string str1 = "零壹贰叁肆伍陆柒捌玖";            //0-9所对应的汉字
           string str2 = "万仟佰拾亿仟佰拾万仟佰拾元角分";    //数字位所对应的汉字
           string str3 = "";    //从原num值中取出的值
           string str4 = "";    //数字的字符串形式
           string str5 = "";  //人民币大写金额形式
           int i=0, j=0;    //循环的次数
           string ch1 = "";    //数字的汉语读法
           string ch2 = "";    //数字位的汉字读法
           int nzero = 0;  //用来计算连续的零值的个数

           // The sign is dropped, so -12.5 and 12.5 give the same text. Rounding to two places
           // makes the conversion to cents below exact.
           num = Math.Round(Math.Abs(num), 2);    //将num取绝对值并四舍五入取2位小数
           // For example, 200.55 gives 20055, so each character is one place, from the highest
           // down to 分.
           str4 = ((long)(num * 100)).ToString();    //将num乘100并转换成字符串形式
           j = str4.Length;      //找出最高位
           // Fifteen places reach from the 万 of 万亿 down to 分, so at most 13 integer digits fit.
           // 10000000000000, which has 14 digits, gives 16 cents digits and returns 溢出.
           if (j > 15) { return "溢出"; }
           str2 = str2.Substring(15 - j);   //取出对应位数的str2的值。如：200.55,j为5所以str2=佰拾元角分

           //循环取出每一位需要转换的值
           for (i = 0; i < j; i++)
           {
               str3 = str4.Substring(i, 1);          //取出需转换的某一位的值
               // digit indexes str1, so 5 selects 伍.
               int digit=Convert.ToInt32(str3);
               // Positions j-3, j-7, j-11 and j-15 are the 元, 万, 亿 and 万亿 places, counted from the
               // right end of the cents string.
               if (i != (j - 3) && i != (j - 7) && i != (j - 11) && i != (j - 15))
               {             
                   //当所取位数不为元、万、亿、万亿上的数字时
                   if (str3 == "0")
                   {
                       // A zero in an ordinary place writes nothing and is only counted, so the
                       // next non-zero digit can put a single 零 in front of itself.
                       ch1 = "";
                       ch2 = "";
                       nzero = nzero + 1;
                   }
                   else
                   {
                       if (str3 != "0" && nzero != 0)
                       {
                           // One 零 stands for the whole run of zeros. For 1005.00 the two zeros
                           // after 壹仟 give 壹仟零伍元整.
                           ch1 = "零" + str1.Substring(digit, 1);
                           ch2 = str2.Substring(i, 1);
                           nzero = 0;
                       }
                       else
                       {
                           ch1 = str1.Substring(digit, 1);
                           ch2 = str2.Substring(i, 1);
                           nzero = 0;
                       }
                   }
               }
               else
               {
                   //该位是万亿，亿，万，元位等关键位
                   if (str3 != "0" && nzero != 0)
                   {
                       // Same rule at a key place. The digit is written with 零 before it and the
                       // place name after it, and the zero count is reset.
                       ch1 = "零" + str1.Substring(digit, 1);
                       ch2 = str2.Substring(i, 1);
                       nzero = 0;
                   }
                   else
                   {
                       if (str3 != "0" && nzero == 0)
                       {
                           ch1 = str1.Substring(digit, 1);
                           ch2 = str2.Substring(i, 1);
                           nzero = 0;
                       }
                       else
                       {
                           // Three or more zeros before a zero key place mean the whole group is
                           // zero, so its name is left out. For example, 100000000.00 writes no 万
                           // and reads 壹亿元整.
                           if (str3 == "0" && nzero >= 3)
                           {
                               ch1 = "";
                               ch2 = "";
                               nzero = nzero + 1;
                           }
                           else
                           {
                               // A zero key place with fewer than three zeros before it still
                               // closes a group with a digit in it, so its name is written, e.g.
                               // 100100000 gives 壹亿零壹拾万元整.
                               if (j >= 11)
                               {
                                   ch1 = "";
                                   ch2 = str2.Substring(i, 1);
                                   nzero = nzero + 1;
                               }
                               else
                               {
                                   ch1 = "";
                                   ch2 = str2.Substring(i, 1);
                                   nzero = nzero + 1;
                               }
                           }
                       }
                   }
               }
               // The 元 and 亿 names are written even when their group is zero. Amounts below 1 have
               // no 元 place at all, so 0.50 gives 伍角整.
               if (i == (j - 11) || i == (j - 3))
               {     //如果该位是亿位或元位，则必须写上
                   ch2 = str2.Substring(i, 1);
               }
               str5 = str5 + ch1 + ch2;

               // 整 follows only when the 分 digit is zero, so 12.30 gives 壹拾贰元叁角整, while 12.35 ends
               // in 伍分 with no 整.
               if (i == j - 1 && str3 == "0")
               {   //最后一位（分）为0时，加上“整”
                   str5 = str5 + '整';
               }
           }
           // For 0 the loop leaves only 整, because the single 分 digit is zero, so the whole text
           // is replaced.
           if (num == 0)
           {
               str5 = "零元整";
           }
           return str5;
       
              }
    }
}
