/*
 * Builds a GB2312 text file of invoices, one "~~"-separated record per line, from the rows ticked
 * in a grid and two DataSets, and holds helpers for date strings, blank-tolerant number parsing,
 * zero padding, a four-line check file and an operation log. Both ExportTxt overloads follow one
 * path: gather the distinct invoice numbers of ticked rows, write a fixed first line and a
 * count-and-month line, then for each invoice a numbered marker, one head line and one line per
 * item row. The overload taking RoundLen rounds money values and appends one more field to each
 * item line. The two log writers append to log\操作日志.log under the program folder, and OperateLog
 * reads such a file back, listing records whose start or end partner is missing. Errors in export
 * and logging are shown in message boxes, not thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections;

namespace PubMethod
{
    public static class OperateTxt
    {
        /// <summary>
        /// 导出数据TXT
        /// </summary>
        /// <param name="dataGridView1">DataGridView</param>
        public static void ExportTxt(DataGridView dataGridView1,DataSet InputTempTaxInfo,DataSet InputSearchTaxInfo)
        {
            // Declared outside the try so the catch can close it; closing the writer also closes
            // the FileStream it wraps.
            System.IO.StreamWriter streamWriter = null;
            try
            {
                // With no grid rows only a message is shown and no dialog opens.
                if (dataGridView1.Rows.Count > 0)
                {
                    // EndEdit commits a cell still being edited, so a checkbox just ticked in "xz"
                    // is seen by the loop below.
                    dataGridView1.EndEdit();
                    string FilePath = "";
                    ArrayList InvoiceNoList = new ArrayList(); 
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.Filter = "TXT文件(*.txt)|*.txt";
                    fileDialog.FileName = "INVOUT";//默认文件名
                    fileDialog.RestoreDirectory = true;
                    // Cancelling the dialog writes nothing and shows no message.
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        FilePath = fileDialog.FileName.ToString(); //获得文件路径
                        if (System.IO.File.Exists(FilePath))
                            System.IO.File.Delete(FilePath);
                        System.IO.FileStream fs = new System.IO.FileStream(FilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        streamWriter = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312"));

                        DataSet dsD = InputTempTaxInfo;
                        //工具函数1
                        string ToolFuncOne = "SJJK0201~~已开发票传出";
                        
                        // First line: a fixed marker, written before any invoice data is read.
                        streamWriter.WriteLine(ToolFuncOne);
                        // Collects distinct invoice numbers in grid order from rows ticked in
                        // "xz", so several item rows of one invoice give one entry. Row 0, if
                        // ticked, is added by the i == 0 branch and then skipped by Contains.
                        // Example: ticked rows numbered A, A, B give [A, B].
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (isnullConvertBool(dataGridView1.Rows[i].Cells["xz"].Value))
                            {
                                if (i == 0)
                                    InvoiceNoList.Add(dataGridView1.Rows[0].Cells["发票号码"].Value);
                                if (!InvoiceNoList.Contains(dataGridView1.Rows[i].Cells["发票号码"].Value))
                                {
                                    InvoiceNoList.Add(dataGridView1.Rows[i].Cells["发票号码"].Value);
                                }
                            }
                        }
                        // Head and item fields for each invoice are looked up in table 0 of this
                        // DataSet.
                        DataSet dsH =InputSearchTaxInfo;
                        //工具函数2
                        string  tempMaxTime =Convert.ToDateTime( dsH.Tables[0].Rows[0]["日期"]).ToString("yyyy-MM-dd");
                        // The month comes from the first row of table 0 in InputSearchTaxInfo,
                        // whichever invoices are ticked; the line reads count~~first day~~last
                        // day, e.g. 3~~yyyyMM01~~yyyyMM30 for three invoices in a 30-day month. An
                        // empty table throws and ends in the catch.
                        ToolFuncOne = InvoiceNoList.Count + "~~" + GetCurrentAllFan(tempMaxTime,0) + "~~" + GetCurrentAllFan(tempMaxTime,1);
                        //ToolFunOne(系统自动产生开票数量-系统自动产生开票最小日期-系统自动产生开票最大日期))
                        streamWriter.WriteLine(ToolFuncOne);
                        DataRow[] dr;
                        string ReadInfo="";
                        decimal Amt= 0;
                        decimal TAmt = 0;
                        // Amt, TAmt, ReadInfo and ToolFuncOne are reset per invoice so no total
                        // carries over.
                        for (int i = 0; i < InvoiceNoList .Count ; i++)
                        {
                            Amt = 0;
                            TAmt = 0;
                            ReadInfo = "";
                            ToolFuncOne = "";
                            //发票头
                            ToolFuncOne = "//发票" + Convert.ToString(Convert.ToInt16(i) + 1);
                            streamWriter.WriteLine(ToolFuncOne);
                            
                            // Quotes are doubled so a number containing ' stays a literal in the
                            // filter. All rows of the invoice are returned and dr[0] supplies
                            // every head field; a ticked number missing from the table gives an
                            // empty array, so dr[0] throws and the export stops in the catch.
                            dr = dsH.Tables[0].Select("发票号码='" + Convert.ToString(InvoiceNoList[i]).Replace("'", "''") + "'");
                            //作废标记 0否1是
                            ReadInfo = dr[0]["作废标记"].ToString();
                            // Void flag: 1 only for exactly "是", anything else 0.
                            if (ReadInfo == "是")
                            {
                                ToolFuncOne = "1~~";
                            }
                            else
                            {
                                ToolFuncOne = "0~~";
                            }
                            //是否打印 0否1是
                            if (dr.Length >7)
                            {
                                // The print flag is 1 when the invoice has more than 7 item rows
                                // and 0 otherwise; it comes from the row count, not from a column.
                                ToolFuncOne = ToolFuncOne + "1~~";
                            }
                            else
                            {
                                ToolFuncOne = ToolFuncOne + "0~~";
                            }
                            //发票类别 0增票，2普票
                            ReadInfo = dr[0]["发票类别"].ToString();
                            // Category 普票 writes 2 and 增票 writes 0.
                            if (ReadInfo == "普票")
                            {
                                ToolFuncOne = ToolFuncOne + "2~~";
                            }
                            else if(ReadInfo =="增票")
                            {
                                ToolFuncOne = ToolFuncOne + "0~~";
                            }
                            //工具函数3
                            ReadInfo = dr[0]["发票类别码"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo+ "~~";
                            //工具函数4
                            ReadInfo = ReturnTaxCord(dr[0]["发票号码"].ToString());
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            //发票总行数
                            ToolFuncOne = ToolFuncOne + dr.Length  +"~~";
            
                            // After the row count come the date as yyyyMMdd and its month number
                            // without padding, e.g. 3 rather than 03.
                            ReadInfo = GetCurrentAllFan(dr[0]["日期"].ToString());
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ToolFuncOne = ToolFuncOne + Convert.ToDateTime(dr[0]["日期"].ToString()).Month + "~~";
                            //单据号
                            ReadInfo = dr[0]["单据号"].ToString();
                            // When "//" occurs anywhere, the first two characters are dropped, so
                            // "//A12" becomes "A12".
                            if (ReadInfo.Contains("//"))
                                ReadInfo = ReadInfo.Substring(2, ReadInfo.Length - 2);
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            // Sums the net amount over all rows, using the tax flag and rate of
                            // dr[0] for every row: rows marked 不含税 add their amount as it is,
                            // others are divided by 1 + rate and rounded to 4 places per row
                            // before adding. Tax amounts are summed as stored.
                            for (int j = 0; j < dr.Length; j++)
                            {
                                if (dr[0]["是否含税"].ToString() == "不含税")
                                {
                                    Amt = Amt + isnullreturndecimal(dr[j]["金额"].ToString());
                                }
                                else
                                {
                                    if (isnullreturndecimal(dr[0]["税率"].ToString()) > 1)
                                    {
                                        // A rate above 1 is read as a percentage: 113 at rate 13
                                        // gives 113 / 1.13 = 100.0000.
                                        Amt = Amt + Math.Round(isnullreturndecimal(dr[j]["金额"].ToString()) / (1 + isnullreturndecimal(dr[0]["税率"].ToString()) / 100), 4);
                                    }
                                    else
                                    {
                                        // A rate of 1 or less is already a fraction: 113 at 0.13
                                        // gives the same 100.0000, and a blank rate adds the full
                                        // amount.
                                        Amt = Amt + Math.Round(isnullreturndecimal(dr[j]["金额"].ToString()) / (1 + isnullreturndecimal(dr[0]["税率"].ToString())), 4);
                                    }
                                }

                                TAmt = TAmt + isnullreturndecimal(dr[j]["税额"].ToString());
                            }
                            ToolFuncOne = ToolFuncOne + Amt.ToString() + "~~";
                            #region//大于1的话，除100
                            ReadInfo = dr[0]["税率"].ToString();
                            // The rate is written as a fraction: 13 becomes 0.13, while 0.13 is
                            // written unchanged.
                            if (isnullreturndecimal(ReadInfo) > 1)
                            {
                                ReadInfo = Convert.ToString(Convert.ToDecimal(ReadInfo) / 100);
                            }
                            else
                            {
                                // An empty rate is read as 0, as the check above reads it.
                                ReadInfo = Convert.ToString(Convert.ToDecimal(isnullreturndecimal(ReadInfo)));
                            }
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            #endregion
                            ToolFuncOne = ToolFuncOne + TAmt.ToString() + "~~";
                            // Buyer fields come from dr[0]: name, tax number, address and phone,
                            // bank and account.
                            ReadInfo = dr[0]["客户名称"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["税号"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["地址电话"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["开户行及账号"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            //工具函数5
                            ReadInfo = dsD.Tables[0].Rows[0]["企业名称"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dsD.Tables[0].Rows[0]["税号"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dsD.Tables[0].Rows[0]["地址电话"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dsD.Tables[0].Rows[0]["开户行及账号"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";

                            ReadInfo = dr[0]["备注"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["开票人"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["复核人"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["收款人"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            // The head line, like each item line, ends with a trailing "~~".
                            streamWriter.WriteLine(ToolFuncOne);
                            // Item lines follow in the order of dr, each giving discount flag,
                            // name, model, unit, quantity, amount, rate, tax, unit price and tax
                            // flag.
                            for (int k = 0; k < dr.Length; k++)
                            {
                                ReadInfo = dr[k]["商品名称"].ToString();
                                // Discount flag: 1 when the goods name contains 折扣, else 0.
                                if (ReadInfo.Contains("折扣"))
                                {
                                    ToolFuncOne = "1~~";
                                }
                                else
                                {
                                    ToolFuncOne = "0~~";
                                }
                                ReadInfo = dr[k]["商品名称"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                ReadInfo = dr[k]["规格型号"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                ReadInfo = dr[k]["计量单位"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";

                                // Quantity and amount are written as stored, without rounding.
                                ReadInfo = dr[k]["数量"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                ReadInfo = dr[k]["金额"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                ReadInfo = dr[k]["税率"].ToString();
                                #region//大于1的话，除100
                                // Same fraction rule as the head rate, applied to each row's own
                                // rate.
                                if (isnullreturndecimal(ReadInfo) > 1)
                                {
                                    ReadInfo = Convert.ToString(Convert.ToDecimal(ReadInfo) / 100);
                                }
                                else
                                {
                                    ReadInfo = Convert.ToString(Convert.ToDecimal(isnullreturndecimal(ReadInfo)));
                                }
                                #endregion
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                ReadInfo = dr[k]["税额"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                // A zero, empty or DBNull unit price is written as an empty field;
                                // DBNull counts as empty because its ToString is empty.
                                if (isnullreturndecimal(dr[k]["单价"]) == 0)
                                {
                                    ReadInfo = "";
                                }
                                else
                                {
                                    ReadInfo = dr[k]["单价"].ToString();
                                }
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";

                                ReadInfo = dr[k]["是否含税"].ToString();
                                // Per-row flag: 1 only for exactly 含税; unlike the amount sum
                                // above, this reads each row's own value.
                                if (ReadInfo == "含税")
                                {
                                    ToolFuncOne = ToolFuncOne + "1~~";
                                }
                                else
                                {
                                    ToolFuncOne = ToolFuncOne + "0~~";
                                }
                                streamWriter.WriteLine(ToolFuncOne);
                            }
                        }
                        // Closing flushes the buffered text to disk; the success message appears
                        // only after every invoice is written.
                        streamWriter.Close();
                        MessageBox.Show("数据导出成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }    
                }
                else
                {
                    MessageBox.Show("当前数据集为空，请先查询出需要导出的数据，再导出！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ee)
            {
                // Closing releases the file, but the lines written so far stay on disk.
                if (streamWriter != null)
                    streamWriter.Close();
                MessageBox.Show("导出过程发生异常！异常描述：" + ee.Message.ToString());
            }
 
        }

        /// <summary>
        /// Produces the same file as the three-argument overload, except that item amounts, item
        /// tax, unit prices and the per-row values summed into the head line are rounded to
        /// RoundLen decimal places, and each item line gets one more field. Math.Round on decimal
        /// sends halves to even, so with RoundLen 2, 10.005 becomes 10.00 and 10.015 becomes 10.02;
        /// a RoundLen outside 0 to 28 throws and is reported by the catch.
        /// </summary>
        public static void ExportTxt(DataGridView dataGridView1, DataSet InputTempTaxInfo, DataSet InputSearchTaxInfo,int RoundLen)
        {
            System.IO.StreamWriter streamWriter = null;
            try
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.EndEdit();
                    string FilePath = "";
                    ArrayList InvoiceNoList = new ArrayList(); 
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.Filter = "TXT文件(*.txt)|*.txt";
                    fileDialog.FileName = "INVOUT";//默认文件名
                    fileDialog.RestoreDirectory = true;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        FilePath = fileDialog.FileName.ToString(); //获得文件路径
                        if (System.IO.File.Exists(FilePath))
                            System.IO.File.Delete(FilePath);
                        System.IO.FileStream fs = new System.IO.FileStream(FilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        streamWriter = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312"));

                        DataSet dsD = InputTempTaxInfo;
                        //工具函数1
                        string ToolFuncOne = "SJJK0201~~已开发票传出";
                        
                        streamWriter.WriteLine(ToolFuncOne);
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (isnullConvertBool(dataGridView1.Rows[i].Cells["xz"].Value))
                            {
                                if (i == 0)
                                    InvoiceNoList.Add(dataGridView1.Rows[0].Cells["发票号码"].Value);
                                if (!InvoiceNoList.Contains(dataGridView1.Rows[i].Cells["发票号码"].Value))
                                {
                                    InvoiceNoList.Add(dataGridView1.Rows[i].Cells["发票号码"].Value);
                                }
                            }
                        }
                        DataSet dsH =InputSearchTaxInfo;
                        //工具函数2
                        string  tempMaxTime =Convert.ToDateTime( dsH.Tables[0].Rows[0]["日期"]).ToString("yyyy-MM-dd");
                        ToolFuncOne = InvoiceNoList.Count + "~~" + GetCurrentAllFan(tempMaxTime,0) + "~~" + GetCurrentAllFan(tempMaxTime,1);
                        //ToolFunOne(系统自动产生开票数量-系统自动产生开票最小日期-系统自动产生开票最大日期))
                        streamWriter.WriteLine(ToolFuncOne);
                        DataRow[] dr;
                        string ReadInfo="";
                        decimal Amt= 0;
                        decimal TAmt = 0;
                        for (int i = 0; i < InvoiceNoList .Count ; i++)
                        {
                            Amt = 0;
                            TAmt = 0;
                            ReadInfo = "";
                            ToolFuncOne = "";
                            //发票头
                            ToolFuncOne = "//发票" + Convert.ToString(Convert.ToInt16(i) + 1);
                            streamWriter.WriteLine(ToolFuncOne);
                            
                            dr = dsH.Tables[0].Select("发票号码='" + Convert.ToString(InvoiceNoList[i]).Replace("'", "''") + "'");
                            //作废标记 0否1是
                            ReadInfo = dr[0]["作废标记"].ToString();
                            if (ReadInfo == "是")
                            {
                                ToolFuncOne = "1~~";
                            }
                            else
                            {
                                ToolFuncOne = "0~~";
                            }
                            //是否打印 0否1是
                            if (dr.Length >7)
                            {
                                ToolFuncOne = ToolFuncOne + "1~~";
                            }
                            else
                            {
                                ToolFuncOne = ToolFuncOne + "0~~";
                            }
                            //发票类别 0增票，2普票
                            ReadInfo = dr[0]["发票类别"].ToString();
                            if (ReadInfo == "普票")
                            {
                                ToolFuncOne = ToolFuncOne + "2~~";
                            }
                            else if(ReadInfo =="增票")
                            {
                                ToolFuncOne = ToolFuncOne + "0~~";
                            }
                            //工具函数3
                            ReadInfo = dr[0]["发票类别码"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo+ "~~";
                            //工具函数4
                            ReadInfo = ReturnTaxCord(dr[0]["发票号码"].ToString());
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            //发票总行数
                            ToolFuncOne = ToolFuncOne + dr.Length  +"~~";
            
                            ReadInfo = GetCurrentAllFan(dr[0]["日期"].ToString());
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ToolFuncOne = ToolFuncOne + Convert.ToDateTime(dr[0]["日期"].ToString()).Month + "~~";
                            //单据号
                            ReadInfo = dr[0]["单据号"].ToString();
                            if (ReadInfo.Contains("//"))
                                ReadInfo = ReadInfo.Substring(2, ReadInfo.Length - 2);
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            for (int j = 0; j < dr.Length; j++)
                            {
                                if (dr[0]["是否含税"].ToString() == "不含税")
                                {
                                    // Unlike the other overload, tax-exclusive amounts are rounded
                                    // per row too, and tax-inclusive ones use RoundLen instead of
                                    // 4 places, so 113 at rate 13 with RoundLen 2 adds 100.00.
                                    Amt = Amt + Math.Round(isnullreturndecimal(dr[j]["金额"].ToString()), RoundLen);
                                }
                                else
                                {
                                    if (isnullreturndecimal(dr[0]["税率"].ToString()) > 1)
                                    {
                                        Amt = Amt + Math.Round(isnullreturndecimal(dr[j]["金额"].ToString()) / (1 + isnullreturndecimal(dr[0]["税率"].ToString()) / 100), RoundLen);
                                    }
                                    else
                                    {
                                        Amt = Amt + Math.Round(isnullreturndecimal(dr[j]["金额"].ToString()) / (1 + isnullreturndecimal(dr[0]["税率"].ToString())), RoundLen);
                                    }
                                }

                                // Tax is rounded per row before summing, so two rows of 0.005 with
                                // RoundLen 2 give 0.00 + 0.00 = 0.00 rather than 0.01.
                                TAmt = TAmt + Math.Round(isnullreturndecimal(dr[j]["税额"].ToString()), RoundLen);
                            }
                            ToolFuncOne = ToolFuncOne + Amt.ToString() + "~~";
                            #region//大于1的话，除100
                            ReadInfo = dr[0]["税率"].ToString();
                            if (isnullreturndecimal(ReadInfo) > 1)
                            {
                                ReadInfo = Convert.ToString(Convert.ToDecimal(isnullreturndecimal(ReadInfo) / 100));
                            }
                            else
                            {
                                ReadInfo = Convert.ToString(Convert.ToDecimal(isnullreturndecimal(ReadInfo)));
                            }
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            #endregion
                            ToolFuncOne = ToolFuncOne + TAmt.ToString() + "~~";
                            ReadInfo = dr[0]["客户名称"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["税号"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["地址电话"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["开户行及账号"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            //工具函数5
                            ReadInfo = dsD.Tables[0].Rows[0]["企业名称"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dsD.Tables[0].Rows[0]["税号"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dsD.Tables[0].Rows[0]["地址电话"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dsD.Tables[0].Rows[0]["开户行及账号"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";

                            ReadInfo = dr[0]["备注"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["开票人"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["复核人"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            ReadInfo = dr[0]["收款人"].ToString();
                            ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                            streamWriter.WriteLine(ToolFuncOne);
                            // Item lines as in the other overload, plus the rounding and the extra
                            // field below.
                            for (int k = 0; k < dr.Length; k++)
                            {
                                ReadInfo = dr[k]["商品名称"].ToString();
                                if (ReadInfo.Contains("折扣"))
                                {
                                    ToolFuncOne = "1~~";
                                }
                                else
                                {
                                    ToolFuncOne = "0~~";
                                }
                                ReadInfo = dr[k]["商品名称"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                ReadInfo = dr[k]["规格型号"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                ReadInfo = dr[k]["计量单位"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";

                                ReadInfo = dr[k]["数量"].ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                // Item amount and tax are rounded to RoundLen; quantity is still
                                // written as stored.
                                ReadInfo = Math.Round(isnullreturndecimal(dr[k]["金额"].ToString()), RoundLen).ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                ReadInfo = dr[k]["税率"].ToString();
                                #region//大于1的话，除100
                                if (isnullreturndecimal(ReadInfo) > 1)
                                {
                                    // Here both branches parse through isnullreturndecimal, not
                                    // the raw conversion of the other overload.
                                    ReadInfo = Convert.ToString(Convert.ToDecimal(isnullreturndecimal(ReadInfo) / 100));
                                }
                                else
                                {
                                    ReadInfo = Convert.ToString(Convert.ToDecimal(isnullreturndecimal(ReadInfo)));
                                }
                                #endregion
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                ReadInfo = Math.Round(isnullreturndecimal(dr[k]["税额"].ToString()), RoundLen).ToString();
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";
                                if (isnullreturndecimal(dr[k]["单价"]) == 0)
                                {
                                    ReadInfo = "";
                                }
                                else
                                {
                                    // A non-zero unit price is rounded; zero or blank still gives
                                    // an empty field.
                                    ReadInfo = Math.Round(isnullreturndecimal(dr[k]["单价"]), RoundLen).ToString();
                                }
                                ToolFuncOne = ToolFuncOne + ReadInfo + "~~";

                                ReadInfo = dr[k]["是否含税"].ToString();
                                if (ReadInfo == "含税")
                                {
                                    ToolFuncOne = ToolFuncOne + "1~~";
                                }
                                else
                                {
                                    ToolFuncOne = ToolFuncOne + "0~~";
                                }
                                // This field makes each item line one field longer than the other
                                // overload's.
                                ToolFuncOne = ToolFuncOne + "0011~~";//明细行属性，没用
                                streamWriter.WriteLine(ToolFuncOne);
                            }
                        }
                        streamWriter.Close();
                        MessageBox.Show("数据导出成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }    
                }
                else
                {
                    MessageBox.Show("当前数据集为空，请先查询出需要导出的数据，再导出！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ee)
            {
                if (streamWriter != null)
                    streamWriter.Close();
                MessageBox.Show("导出过程发生异常！异常描述：" + ee.Message.ToString());
            }
 
        }

        /// <summary>
        /// 得出日期的年月日字符串（yyyyMMdd）
        /// </summary>
        /// <param name="InputStr"></param>
        /// <returns></returns>
        public static string GetCurrentAllFan(string InputStr)
        {
            string FirstYear;
            string FirstMonth;
            string FirstDay;
            // Parsing uses the current culture and throws on text that is not a date. Month and
            // day are padded to two digits, so month 3, day 7 give "0307" after the year.
            DateTime tempTime = Convert.ToDateTime(InputStr);
            FirstYear = tempTime.Year.ToString();
            FirstMonth = tempTime.Month.ToString();
            FirstDay = tempTime.Day.ToString();
            if (FirstMonth.Length == 1)
            {
                FirstMonth = "0" + FirstMonth;
            }
            if (FirstDay.Length == 1)
            {
                FirstDay = "0" + FirstDay;
            }
            return FirstYear + FirstMonth+ FirstDay;
        }
        /// <summary>
        /// 得出 当前月第一天或者最后一天
        /// </summary>
        /// <param name="InputStr"></param>
        /// <param name="InputStyle"></param>
        /// <returns></returns>
        public static string GetCurrentAllFan(string InputStr,int InputStyle)
        {
            string FirstYear;
            string FirstMonth; int FirstMonthLastDay;
            // InputStr is parsed twice, by Convert.ToDateTime and DateTime.Parse, both following
            // the current culture.
            DateTime tempTime = Convert.ToDateTime(InputStr);
            FirstYear = tempTime.Year.ToString();
            FirstMonth = tempTime.Month.ToString();
            DateTime dt0, dt2;
            dt0 = DateTime.Parse(InputStr);
            // First of the month, plus one month, minus one day gives the month's last day: 30 for
            // month 4, 29 for February in a leap year. It is always 28 to 31, so it needs no
            // padding.
            dt2 = DateTime.Parse(dt0.ToString("yyyy-MM-01"));
            dt2 = dt2.AddMonths(1);
            dt2 = dt2.AddDays(-1);
            FirstMonthLastDay = dt2.Day;
            if (FirstMonth.Length == 1)
            {
                FirstMonth = "0" + FirstMonth;
            }
            // Style 0 gives yyyyMM01; any other value gives the last day.
            if (InputStyle == 0)
            {
                return FirstYear + FirstMonth + "01";
            }
            else
            {
                return FirstYear + FirstMonth + FirstMonthLastDay;
            }
        }

        /// <summary>
        /// 处理非空decimal
        /// </summary>
        /// <param name="InputObject"></param>
        /// <returns></returns>
        public static decimal isnullreturndecimal(Object InputObject)
        {
            decimal tempInt = 0;
            // Null, blank text and DBNull (whose ToString is empty) give 0; other values go
            // through Convert.ToDecimal, which throws on text that is not a number. The export
            // relies on this to count empty amount, tax and rate cells as 0.
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals(""))
            {
                tempInt = 0;
            }
            else
            {
                tempInt = Convert.ToDecimal(InputObject);
            }
            return tempInt;
        }
        /// <summary>
        /// 处理非空Int
        /// </summary>
        /// <param name="InputObject"></param>
        /// <returns></returns>
        public static int isnullreturnint(Object InputObject)
        {
            int tempInt = 0;
            // Same rule with Convert.ToInt32, so the text "1.5" throws while a stored decimal 1.5
            // rounds to 2.
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals(""))
            {
                tempInt = 0;
            }
            else
            {
                tempInt = Convert.ToInt32(InputObject);
            }
            return tempInt;
        }

        /// <summary>
        /// 判断null
        /// </summary>
        /// <param name="InputObject"></param>
        public static bool isnullConvertBool(Object InputObject)
        {
            bool tempIsNull = false;
            // Only null, blank text and "false" in any case give false; everything else, including
            // "0" or "no", gives true, so a cell holding true counts as ticked.
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals("") || InputObject.ToString().ToLower()=="false")
            {

            }
            else
            {
                tempIsNull = true;
            }
            return tempIsNull;
        }
        /// <summary>
        /// Left-pads with zeros to 8 characters, so "45" gives "00000045"; a string longer than 8
        /// gives an empty string.
        /// </summary>
        public static string ReturnTaxCord(string InputObject)
        {
            string RtTaxCode=InputObject;
            if (RtTaxCode.Length == 8)
            {
                return RtTaxCode;
            }
            else if (RtTaxCode.Length < 8)
            {
                string L_RtTaxCode="";
                int Start = RtTaxCode.Length;
                for (int i = Start; i < 8; i++)
                {
                    L_RtTaxCode = L_RtTaxCode + "0";
                }
                return L_RtTaxCode + RtTaxCode;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Pads to three characters: "7" gives "007" and "42" gives "042"; an empty or longer
        /// string gives "000".
        /// </summary>
        public static string BQ(string NumberNo)
        {
            if (NumberNo.Length == 1)
            {
                return "00" + NumberNo;
            }
            else if (NumberNo.Length == 2)
            {
                return "0" + NumberNo;
            }
            else if (NumberNo.Length == 3)
            {
                return NumberNo;
            }
            else
            {
                return "000";
            }

        }
        /// <summary>
        /// Returns true only when the file's fourth line matches OperatePassword1.Encrypt of its
        /// first three lines.
        /// </summary>
        public static bool regtxt(string PathFoldFileName)
        {
            int lineindex = 0;
            string lvYear = "";
            string lvMonth = "";
            string lvDay = "";
            string CustomRes = "";
            // Reads with Encoding.Default, while the writers in this class use GB2312.
            System.IO.StreamReader sr2 = new System.IO.StreamReader(PathFoldFileName, System.Text.Encoding.Default);
            string lineText;
            // Only the first four lines are kept, as year, month, day and a code; further lines
            // are ignored. A missing file throws to the caller.
            while ((lineText = sr2.ReadLine()) != null)
            {
                if (lineindex == 0)
                {
                    lvYear = lineText;
                }
                else if (lineindex == 1)
                {
                    lvMonth = lineText;
                }
                else if (lineindex == 2)
                {
                    lvDay = lineText;
                }
                else if (lineindex == 3)
                {
                    CustomRes = lineText;
                }
                lineindex = lineindex + 1;
            }
            // An empty or missing line among the first four gives false.
            if (lvYear == "" || lvMonth == "" || lvDay == "" || CustomRes == "")
            {
                return false;
            }
            // The three lines are joined with no separator, so lines "a", "b", "c" are compared
            // with Encrypt("abc").
            string tempCustomRes = OperatePassword1.Encrypt(lvYear + lvMonth + lvDay);
            if (CustomRes != tempCustomRes)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns, one per line, the log records whose matching start or end record is absent from
        /// the same file, each followed by 的操作.
        /// </summary>
        public static string OperateLog(string OperateFilePath)
        {
            System.IO.StreamReader rdr = null;
            System.IO.StreamReader rs = null;
            try
            {
                Boolean IsWarning = false;
                int i = 0;
                string c = "";
                string OStr = "";
                string of = "";
                string oL = "";
                string Wun = "";
                string opt = "";
                string ct = "";

                // Two readers open the same file: rdr reads it whole for the partner lookups, rs
                // walks it line by line.
                rdr = new System.IO.StreamReader(OperateFilePath, System.Text.Encoding.Default);

                rs = new System.IO.StreamReader(OperateFilePath, System.Text.Encoding.Default);
                string tempfilestr = rdr.ReadToEnd();
                // An empty file leaves the loop unrun, so an empty string is returned.
                if (tempfilestr == "")
                    IsWarning = true;

                while ((c = rs.ReadLine()) != null)
                {
                    // IsWarning is reset per line, so a line ending in neither 开始 nor 结束 is
                    // listed.
                    IsWarning = false;
                    OStr = c.ToString();
                    if (OStr.Length > 0)
                    {
                        // For a line of length L, oL holds its first L − 7 characters and opt the
                        // next 4, so oL + opt is the line without its last three characters; of
                        // drops the last two and Wun keeps them. A non-empty line shorter than 7
                        // characters makes Substring throw, and the catch handles it.
                        oL = OStr.Substring(0, OStr.Length - 7);
                        opt = OStr.Substring(OStr.Length - 7, 4);

                        of = OStr.Substring(0, OStr.Length - 2);
                        Wun = OStr.Substring(OStr.Length - 2, 2);
                        // A line ending in 开始 is hidden when the whole file contains the same text
                        // ending in 结束, and the reverse.
                        if (Wun == "开始")
                        {
                            IsWarning = tempfilestr.Contains(of + "结束");
                        }
                        else if (Wun == "结束")
                        {
                            IsWarning = tempfilestr.Contains(of + "开始");
                        }

                    }

                    if (IsWarning == false)
                    {

                        // Each listed line becomes its text minus the last three characters, plus
                        // 的操作, on its own line.
                        ct = ct + oL + opt + "的操作" + "\r\n";
                    }
                    i = i + 1;
                }
                rdr.Close();
                rs.Close();
                return ct;

            }
            catch (Exception ee)
            {
                if (rdr != null)
                    rdr.Close();
                if (rs != null)
                    rs.Close();
                MessageBox.Show("读取操作日志时发生异常！异常描述：" + ee.Message.ToString());
                // The error text is returned in place of the list, so callers receive it as
                // ordinary content.
                return "读取操作日志时发生异常！异常描述：" + ee.Message.ToString();
            }
        }
        /// <summary>
        /// Appends one line in GB2312 to log\操作日志.log under the program folder; failures show a
        /// message and are not thrown.
        /// </summary>
        public static void WriteSaveOperateLog(string OperateStringOne, string OpeateStyle1, string OpeateStyle2)
        {
            try
            {
                System.IO.FileStream fs;
                System.IO.StreamWriter writer;
                string LogContent = "";
                // Append creates the file if it is missing but not the log folder, so a missing
                // folder ends in the catch.
                LogContent = Application.StartupPath + "\\log\\操作日志.log";
                fs = new System.IO.FileStream(LogContent, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                writer = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312"));
                // Three fields joined by "/"; OperateLog later pairs records by the last two
                // characters of this line.
                writer.WriteLine(OperateStringOne + "/" + OpeateStyle1 + "/" + OpeateStyle2);
                writer.Close();
            }
            catch (Exception ee)
            {
                MessageBox.Show("写日志过程发生异常！异常描述：" + ee.Message.ToString());
            }

        }
        /// <summary>
        /// Appends its four arguments to the same log file as WriteSaveOperateLog, also in GB2312.
        /// </summary>
        public static void WriteRegOperateLog(string OperateStringOne, string operatecode, string opeartevalue, string OpeateStyle)
        {
            try
            {
                System.IO.FileStream fs;
                System.IO.StreamWriter writer;
                string LogContent = "";
                LogContent = Application.StartupPath + "\\log\\操作日志.log";
                fs = new System.IO.FileStream(LogContent, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                writer = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding("GB2312"));
                // Each value goes on its own line, so OperateLog treats them as four separate
                // records.
                writer.WriteLine(OperateStringOne);
                writer.WriteLine(operatecode);
                writer.WriteLine(opeartevalue);
                writer.WriteLine(OpeateStyle);

                writer.Close();
            }
            catch (Exception ee)
            {
                MessageBox.Show("写日志过程发生异常！异常描述：" + ee.Message.ToString());
            }

        }


    }
}
