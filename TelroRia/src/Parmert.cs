/*
 * Holds process-wide values as mutable static fields of a static class, so all code reads and
 * writes one shared copy with no instance to create. Each string field starts empty, each amount
 * starts at zero and the flag starts false; readers see these defaults until something assigns
 * them.
 */
using System.Collections.Generic;

namespace TelroRia
{
    public static class Parmert
    {

        public static string StrCustomerName = "";//客户名称
        public static string StrCustomer = "";//客户号

        public static string StrCustomerTaxCode = "";//客户纳税人识别号
        public static string StrCustomerMachineNo = "";//客户设备编号
        public static string thestring = "";//公共字符串
        /// <summary>
        /// The three decimal amounts share one starting value of 0 until assigned.
        /// </summary>
        public static decimal PPlimitAcount = 0;//抵扣发票金额上限
        public static decimal ZPLimitacount = 0;//发票正票金额上限
        public static decimal DZLimitacount = 0;//收款单金额上限
        public static bool AutoChecked = false;//是否自动检测原始单据
        public static string SourChangeDir = "";//原始单据存放目录
        public static string InvSourceDir = "";//发票单据存放目录
        public static string AutoCheckFileName = "";//原始单据文件名
        public static string AutoCheckFailDir = "";//原始单据保存失败存放

        /// <summary>
        /// Always allocated with four slots whose elements stay null until assigned; an index above
        /// 3 throws IndexOutOfRangeException.
        /// </summary>
        public static string[] GetCustomerInfo = new string[4];
        public static string GetMatTaxCode = "";  //唯一识别号
        public static string GetMatTaxCodeName = ""; //台型号
        public static string GetMatTaxCodeLit = ""; //经销商号
        public static string GetMatTempBill = ""; //监控模板文件
        public static string GetKpInstallpath = "";
        public static string GetAlritecInstallPath = "";//获取服务安装目录
        /// <summary>
        /// Both lists are created once at type initialization, so every caller adds to the same
        /// instance and entries accumulate unless cleared.
        /// </summary>
        public static List<string> GetAlritecServiceList = new List<string>();//获取安装目录下的服务列表
        public static List<string> GetAlritecDataList = new List<string>();//获取安装服服务数据库所在目录 
        public static string GetAlritecDataSource = "";//获取安装服服源数据库所在目录 ,数据服复制源目录


        public static string GetRegHKEY = ""; //获取硬盘信息的注册表项目
        public static string StrCustomerDiskID = ""; //硬盘唯一识别号
    }
}
