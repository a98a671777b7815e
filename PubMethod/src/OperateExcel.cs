/*
 * Writes grids and tables to tab-separated text files saved under an .xls name, reads worksheet
 * names and worksheet rows through an OLE DB connection string given by the caller, and validates
 * an imported grid against a fixed 17-column invoice layout. The three export methods share one
 * pattern: a save dialog, a gb2312 writer, a tab-joined header line, then one line per row in
 * which some or all cells are written as ="value". The import methods fit together:
 * GetExcelSheetNames strips the trailing $ from each sheet name and GetWorksheet appends it back.
 * ExcelCondition checks headers by position, and ExcelData checks cell values at those same
 * positions. Caught failures are shown in message boxes, except in GetExcelSheetNames, which
 * returns null and puts the message in its out parameter.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
namespace PubMethod
{
    /// <summary>
    /// Excel操作类
    /// </summary>
    public static class OperateExcel
    {
        /// <summary>
        /// Set of single characters matched against the last character of each trimmed column
        /// header. A column whose header ends in one of them has its cells written as ="value",
        /// which a spreadsheet reads as a formula yielding that text, so a value such as 0012 keeps
        /// its leading zeros. For example, the header 金额 ends in 额, which occurs here, so its cells
        /// are wrapped.
        /// </summary>
        private const string bzj = "额价计差和数量款本";

        public static string mFilename;


        /// <summary>
        /// 导出Excel
        /// </summary>
        public static void ExportDataGridViewToExcel(DataGridView dgv)
        {
           
            // The dialog offers only *.xls. CreatePrompt makes it ask before creating a file that
            // does not exist yet.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Execl files (*.xls)|*.xls";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.CreatePrompt = true;
            sfd.Title = "导出Excel文件到";
            // The dialog result is not checked. A cancelled dialog leaves FileName empty, which
            // the test below treats as nothing to do.
            sfd.ShowDialog();
            if (sfd.FileName != "")
            {
               

                Stream myStream;

                // OpenFile creates or truncates the chosen file. The writer encodes in gb2312, so
                // the output is plain tab-separated text rather than a binary workbook, whatever
                // the extension.
                myStream = sfd.OpenFile();
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding("gb2312"));
                // Builds the header line from every column's HeaderText in column index order,
                // hidden columns included.
                string str = "";
                try
                {
                    //写标题
                    for (int i = 0; i < dgv.ColumnCount; i++)
                    {
                        // A tab goes before every column but the first, so lines have no trailing
                        // tab. With columns A, B and C the header is A\tB\tC.
                        if (i > 0)
                        {
                            str += "\t";
                        }
                        str += dgv.Columns[i].HeaderText;
                    }
                    sw.WriteLine(str);
                    //写内容
                    for (int j = 0; j < dgv.Rows.Count; j++)
                    {
                        // Each grid row becomes one line. Rows.Count includes the new-row
                        // placeholder when the grid lets users add rows, so that row is visited
                        // too.
                        string tempStr = "";
                        for (int k = 0; k < dgv.Columns.Count; k++)
                        {
                          // The header is trimmed first so that trailing spaces cannot hide its
                          // last character. It decides how every cell of column k is written and
                          // is recomputed for each row.
                          string hlat= dgv.Columns[k].HeaderText.Trim();
                          // This takes the last character of the trimmed header. An empty or
                          // all-blank header stays empty and its cells are written as they are.
                          hlat=hlat. Substring(Math.Max(hlat.Length-1, 0));

                            // The tab is appended before the value is read, so a cell that fails
                            // still keeps its slot in the line.
                            if (k > 0)
                            {
                                tempStr += "\t";
                            }
                            try
                            {
                             // The empty-string test is needed because IndexOf("") returns 0,
                             // which would wrap every cell under a blank header. For example, the
                             // header 单价 ends in 价, which is in the set, so 12.50 is written as
                             // ="12.50". Under a header whose last character is not in the set,
                             // 12.50 is written as it is. Values are trimmed in both branches.
                             if(hlat != "" && bzj.IndexOf(hlat)!=-1)

                                tempStr = tempStr+"=\"" + OperateString.NullConvertString(dgv.Rows[j].Cells[k].Value).Trim()+"\"";
                             else

                                tempStr += OperateString.NullConvertString(dgv.Rows[j].Cells[k].Value).Trim();
                            }
                            catch {
                                // A cell that throws while it is being read adds nothing. Its tab
                                // is already in place, so later columns stay aligned. tempStr is
                                // never null here, so this line leaves it unchanged.
                                tempStr = tempStr ?? "";
                            }
                        }
                        sw.WriteLine(tempStr);
                    }
                    // Closing here flushes the buffered text before the method returns. The
                    // finally block closes again, which has no further effect on a writer and
                    // stream that are already closed.
                    sw.Close();
                    myStream.Close();
                }
                catch (Exception ex)
                {
                    // Only the message is shown. Whatever was written before the failure stays in
                    // the file and is flushed by the close in finally.
                    MessageBox.Show(ex.Message.ToString());
                }
                finally
                {
                    // Runs on both the success path and the error path, so the file handle is
                    // released even after an error.
                    sw.Close();
                    myStream.Close();
                }
              
            }
           

        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        public static void ExportDataTableToExcel(DataTable dt)
        {

            // Same dialog and file handling as the grid export. Only the data source and the way
            // cells are written differ.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Execl files (*.xls)|*.xls";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.CreatePrompt = true;
            sfd.Title = "导出Excel文件到";
            sfd.ShowDialog();
            if (sfd.FileName != "")
            {

                Stream myStream;
                myStream = sfd.OpenFile();
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding("gb2312"));
                string str = "";
                try
                {
                    //写标题
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (i > 0)
                        {
                            str += "\t";
                        }
                        // Headers come from ColumnName in column order; a column caption is not
                        // used.
                        str += dt.Columns[i].ColumnName;
                    }
                    sw.WriteLine(str);
                    //写内容
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // One line per DataRow in dt.Rows. A row that is marked deleted but not
                        // yet accepted throws when its values are read, and the catch below then
                        // leaves each of its cells blank.
                        string tempStr = "";
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {

                            // ColumnName is the same for every row, so each column gets the same
                            // wrap decision on every line.
                            string hlat = dt.Columns[k].ColumnName.Trim();

                            // A column whose ColumnName is all blanks stays empty and is written as
                            // it is.
                            hlat = hlat.Substring(Math.Max(hlat.Length - 1, 0));

                            if (k > 0)
                            {
                                tempStr += "\t";
                            }
                            try
                            {
                                // Unlike the grid export, values are not trimmed here, so leading
                                // and trailing spaces reach the file. The blank-header guard and
                                // the last-character rule are the same.
                                if (hlat != "" && bzj.IndexOf(hlat) != -1)

                                    tempStr = tempStr + "=\"" + OperateString.NullConvertString(dt.Rows[j][k]) +"\"";
                                else
                                    tempStr += OperateString.NullConvertString(dt.Rows[j][k]);
                            }
                            catch
                            {
                                // A failing cell adds nothing after its tab, which keeps the
                                // columns aligned.
                                tempStr = tempStr ?? "";
                            }
                            
                        }
                        sw.WriteLine(tempStr);
                    }
                    // Flushes the text on success. The second close in finally does nothing more.
                    sw.Close();
                    myStream.Close();
                }
                catch (Exception ex)
                {
                    // Shows only the message. Text written before the failure remains in the file.
                    MessageBox.Show(ex.Message.ToString());
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }

            }


        }
        /// <summary>
        /// 导出Excel到Excel没有货号
        /// </summary>
        public static void ExportDataTableToExcel1(DataTable dt)
        {

            // Same flow as ExportDataTableToExcel, except that every data cell is written as
            // ="value" whatever its column name.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Execl files (*.xls)|*.xls";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.CreatePrompt = true;
            sfd.Title = "导出Excel文件到";
            sfd.ShowDialog();
            if (sfd.FileName != "")
            {

                Stream myStream;

                myStream = sfd.OpenFile();
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding("gb2312"));
                string str = "";
                try
                {
                    //写标题
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (i > 0)
                        {
                            str += "\t";
                        }
                        str += dt.Columns[i].ColumnName;
                    }
                    sw.WriteLine(str);
                    //写内容
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        string tempStr = "";
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {

                            string hlat = dt.Columns[k].ColumnName.Trim();

                            // This is still evaluated, although the wrapping does not depend on the
                            // result.
                            hlat = hlat.Substring(Math.Max(hlat.Length - 1, 0));

                            if (k > 0)
                            {
                                tempStr += "\t";
                            }
                            try
                            {
                                // Every cell is wrapped, numbers included. For example, 3.5 is
                                // written as ="3.5" and shows as the text 3.5. Values are not
                                // trimmed.
                                tempStr = tempStr + "=\"" + OperateString.NullConvertString(dt.Rows[j][k]) + "\"";
                            }
                            catch
                            {
                                tempStr = tempStr ?? "";
                            }
                        }
                        sw.WriteLine(tempStr);
                    }
                    sw.Close();
                    myStream.Close();
                }
                catch (Exception ex)
                {
                    // Shows ex.ToString(), which includes the exception type and stack trace. The
                    // other two exports show only the message.
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }

            }


        }
        /// <summary>
        /// 通过EXCEL作为数据源的写法
        /// </summary>
        /// <param name="DataGridViewName"></param>
        /// <param name="FileHeaderText"></param>
        public static void ExFilePragramerDataGrid(DataGridView DataGridViewName,string FileHeaderText)
        {
            // Writes a UTF-16 text file with a title line, a header line and one line per selected
            // row. Only rows whose first column reads True are written, and that first column
            // itself is left out. Every field is followed by a tab. Any exception in the body is
            // caught and shown in a warning box.
            try
            {
                System.Windows.Forms.SaveFileDialog SaveFileDialogName = new System.Windows.Forms.SaveFileDialog();//保存对话框
                // The filter offers .xls and all files. The content is tab-separated text either
                // way.
                SaveFileDialogName.Filter = "Excel文档|*.xls|所有文件|*.*";
                // Nothing is written unless the user confirms with OK.
                if (SaveFileDialogName.ShowDialog() == DialogResult.OK)
                {
                    string filename = SaveFileDialogName.FileName.ToString();
                    
                    DataGridView dataGridView = DataGridViewName;
                    FileStream objFileStream;
                    StreamWriter objStreamWriter;
                    string strLine = "";
                    // FileMode.Create replaces an existing file of the same name.
                    objFileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                    // Encoding.Unicode writes UTF-16 little-endian text preceded by a byte-order
                    // mark.
                    objStreamWriter = new StreamWriter(objFileStream, System.Text.Encoding.Unicode);
                    // The caller's title text is written as the first line, before the column
                    // headers.
                    objStreamWriter.WriteLine(FileHeaderText);//写文件的标题
                    //写表头
                    for (int i = 1; i < dataGridView.Columns.Count; i++)
                    {

                        // The loop starts at 1, so column 0 is left out. Each header is trimmed
                        // and followed by a tab (char 9), which leaves a trailing tab. For
                        // example, headers Sel, Name and Qty give Name\tQty\t.
                        strLine = strLine + dataGridView.Columns[i].HeaderText.Trim() + Convert.ToChar(9);//除去第一列
                    }
                    objStreamWriter.WriteLine(strLine);
                    strLine = "";
                    //写数据
                    for (int i = 0; i < dataGridView.Rows.Count; i++)
                    {
                        // Column 0 selects the rows: a bool true there has the text "True". Any
                        // other value skips the row. If no row is selected, only the title and
                        // header lines are written.
                        if (OperateString.NullConvertString(dataGridView[0, i].Value).ToString().Trim() == "True")
                        {
                            for (int j = 1; j < dataGridView.Columns.Count; j++)
                            {

                                // Values are trimmed and each is followed by a tab, in the same
                                // column order as the header, starting at column 1.
                                strLine = strLine + OperateString.NullConvertString(dataGridView[j, i].Value).ToString().Trim() + Convert.ToChar(9);
                            }
                            objStreamWriter.WriteLine(strLine);
                            // strLine is reset so that the next selected row starts empty.
                            strLine = "";
                        }
                    }
                    // The writer is closed before the file stream so that its buffered text is
                    // flushed first.
                    objStreamWriter.Close();
                    objFileStream.Close();

                    // Shown only after every selected row has been written.
                    System.Windows.Forms.MessageBox.Show(FileHeaderText + "数据导出成功", "数据导出", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // A failure in any step, including opening the file, ends the export here and is
                // reported with its message.
                System.Windows.Forms.MessageBox.Show("导出过程发生错误,错误描述:"+ex.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }
       
        /// <summary>
        /// 取得EXCEL里的所有SHEET名称
        /// </summary>
        /// <param name="pFilePath">EXCEL文件的路径</param>
        /// <returns>返回SheetName的数组。失败返回null</returns>
        public static string[] GetExcelSheetNames(string pFilePath, string pFileParmer, out string pOutInfo)
        {
            // Returns the table names from the source opened with the connection string
            // pFileParmer, each with one trailing $ removed. On any exception it returns null and
            // puts the exception message in pOutInfo. pOutInfo stays empty on success. The
            // connection and the schema table are released in finally on both outcomes.
            OleDbConnection objConn = null;
            DataTable dt = null;
            pOutInfo = "";
            try
            {
                // 创建连接对象
                string connString = pFileParmer;
                // The connection string alone picks the provider and the file, and it is used
                // exactly as given.
                objConn = new OleDbConnection(connString);

                // 打开数据库连接
                objConn.Open();

                // 得到包含数据架构的数据表,其中包含Excel表名
                dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                if (dt == null)
                {
                    pOutInfo = "无数据";
                }

                // 添加TableName到返回数组
                String[] excelSheets = new String[dt.Rows.Count];
                // Names are copied in the row order of the schema table, without sorting.
                int i = 0;
                foreach (DataRow row in dt.Rows)
                {
                    // TABLE_NAME is a column of the OLE DB Tables schema rowset.
                    excelSheets[i] = row["TABLE_NAME"].ToString();
                    i++;
                }

                for (int k = 0; k < excelSheets.Length; k++)
                {
                    // Worksheets are listed with a trailing $, so Sheet1$ becomes Sheet1. Names
                    // that do not end in $ are kept as they are, such as a quoted 'My Sheet$',
                    // whose last character is the quote.
                    if (excelSheets[k].Substring(excelSheets[k].Length - 1, 1) == "$")
                    {
                        excelSheets[k] = excelSheets[k].Substring(0, excelSheets[k].Length - 1);
                    }
                }
                // The returned names have the form GetWorksheet expects, because it appends the $
                // back.
                return excelSheets;
            }
            catch (Exception ex)
            {
                // Any failure, including failing to open the connection, yields null, so callers
                // must check the result before using it.
                pOutInfo = ex.Message.ToString();
                return null;
            }
            finally
            {
                // 关闭连接
                if (objConn != null)
                {
                    // The null check covers a failure inside the connection constructor, where
                    // nothing was created to close.
                    objConn.Close();
                    objConn.Dispose();
                }

                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }
        /// <summary>
        /// 返回DATASET
        /// </summary>
        /// <param name="fileName">EXCEL文件路径</param>
        /// <param name="sheetName">EXCEL领工作表明名称</param>
        /// <returns></returns>
        public static DataSet GetWorksheet(string fileName, string sheetName,string Oleconnect)
        {
            // Reads every row of one worksheet through the caller's connection string and returns
            // a DataSet holding one table named sheetName. On error it shows a message box and
            // returns the DataSet as it stands, which may have no tables. Callers therefore need
            // to check Tables.Count instead of expecting an exception.
            DataSet myDataSet = new DataSet();
            OleDbConnection myOleDbConn = null; ;

            try
            {
                //通过OLEDB连接工作表
                myOleDbConn = new OleDbConnection(Oleconnect);
                // The connection is opened before the schema call and Fill. Fill leaves a
                // connection that is already open as it found it, and finally closes it.
                myOleDbConn.Open();

                OleDbCommand myOleDbCommand = new OleDbCommand();
                myOleDbCommand.Connection = myOleDbConn;

                DataTable worksheets = myOleDbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                // Any ] is removed from the name and $ is added inside the brackets. For example,
                // Sheet1 gives select * from [Sheet1$]. sheetName must therefore be passed without
                // its trailing $, as GetExcelSheetNames returns it.
                myOleDbCommand.CommandText = "select * from [" + sheetName.Replace("]", "") + "$]";
                myOleDbCommand.CommandType = CommandType.Text;

                OleDbDataAdapter myData = new OleDbDataAdapter(myOleDbCommand);

                myDataSet = new DataSet();
                // The table in the DataSet takes the unmodified sheetName, ] characters included.
                myData.Fill(myDataSet, sheetName);

            }
            catch (Exception ex)
            {
                // If the connection constructor threw, myOleDbConn is still null and there is
                // nothing to close.
                if (myOleDbConn != null)
                    myOleDbConn.Close();
                // The error is not rethrown. It is reported here, and the caller still gets a
                // DataSet.
                System.Windows.Forms.MessageBox.Show("导入过程发生异常，异常描述："+ex.Message.ToString(), "提示信息");
            }
            finally
            {
                // Closing a connection that is already closed is allowed, so this close does not
                // conflict with the one in catch.
                if (myOleDbConn != null)
                    myOleDbConn.Close();
            }
            return myDataSet;
        }
        /// <summary>
        /// 检查条件是否正确
        /// </summary>
        /// <param name="InputDataGridViewName"></param>
        /// <returns></returns>
        public static Boolean ExcelCondition(DataGridView InputDataGridViewName)
        {
            // Checks the grid's headers by position and exact text against a fixed layout of 17
            // columns and stops at the first mismatch with a warning. An empty grid fails first. A
            // grid that allows adding rows has a Count of 1 even with no data, so it passes this
            // test. Columns after index 16 are not checked. A grid with fewer columns throws when
            // the first missing index is reached.
            if (InputDataGridViewName.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("导入数据为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
              
            }
            else if (InputDataGridViewName.Columns[0].HeaderText != "单据号") {
                // Headers are compared without trimming, so a header with a trailing space fails.
                System.Windows.Forms.MessageBox.Show("第一列名是单据号并且列必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[1].HeaderText != "发票类别")
            {
                System.Windows.Forms.MessageBox.Show("第二列名是发票类别并且列必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[2].HeaderText != "客户名称")
            {
                System.Windows.Forms.MessageBox.Show("第三列名是客户名称并且列必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[3].HeaderText != "税号")
            {
                System.Windows.Forms.MessageBox.Show("第四列名是税号名称并且列必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[4].HeaderText != "开户行及账号")
            {
                System.Windows.Forms.MessageBox.Show("第五列名是开户行及账号并且列必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[5].HeaderText != "地址电话")
            {
                System.Windows.Forms.MessageBox.Show("第六列名是地址电话并且列必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[6].HeaderText != "商品名称")
            {
                System.Windows.Forms.MessageBox.Show("第七列名是商品名称并且列必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[7].HeaderText != "规格")
            {
                System.Windows.Forms.MessageBox.Show("第八列名是规格并且列必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[8].HeaderText != "单位")
            {
                System.Windows.Forms.MessageBox.Show("第九列是单位列并且必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[9].HeaderText != "单价")
            {
                System.Windows.Forms.MessageBox.Show("第十列是单价列并且必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[10].HeaderText != "数量")
            {
                System.Windows.Forms.MessageBox.Show("第十一列是数量列并且必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[11].HeaderText != "金额")
            {
                System.Windows.Forms.MessageBox.Show("第十二列是金额列并且必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[12].HeaderText != "折扣率")
            {
                System.Windows.Forms.MessageBox.Show("第十三列是折扣率列并且必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[13].HeaderText != "折扣额")
            {
                System.Windows.Forms.MessageBox.Show("第十四列是折扣额列并且必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[14].HeaderText != "税率")
            {
                System.Windows.Forms.MessageBox.Show("第十五列是税率列并且必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[15].HeaderText != "税额")
            {
                System.Windows.Forms.MessageBox.Show("第十六列是税额列并且必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (InputDataGridViewName.Columns[16].HeaderText != "日期")
            {
                System.Windows.Forms.MessageBox.Show("第十七列是日期并且列必须有！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Reached only when all 17 headers match.
            return true;
        }
       /// <summary>
        /// 检查数据是否正确，如果通常就执行，否则不能执行
       /// </summary>
       /// <param name="InputDataGridViewName"></param>
       /// <returns></returns>
        public static Boolean ExcelData(DataGridView InputDataGridViewName)
        {
          
            // Validates each row at the column positions that ExcelCondition checks. Each failing
            // rule shows its own warning and clears isValid, and checking continues to the end of
            // that row. The loop then stops, so only the first bad row is reported, possibly with
            // several messages. A grid with no rows returns true.
            bool isValid = true;
            
            //第i行
            for (int i = 0; i < InputDataGridViewName.Rows.Count; i++) {
                //单据号
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[0].Value) == "")
                {
                    // Row numbers in the messages are the 0-based loop index, so the first data
                    // row is reported as 第0行.
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行单据号不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid=false;
                }
                //发票类别
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[1].Value) == "") {
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行发票类别不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid=false;
                }
                //客户名称
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[2].Value) == "") {
                    System.Windows.Forms.MessageBox.Show("第"+ i.ToString() +"行客户名称不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }
                //物品名称
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[6].Value) == "") {
                    System.Windows.Forms.MessageBox.Show("第"+ i.ToString() + "行商品名称不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }
                //单价，数量，金额全部为空值
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[9].Value) == "" && OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[10].Value) == "" && OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[11].Value) == "") {
                    // Columns 9, 10 and 11 fail here only when all three are empty. Any one of
                    // them filled is enough for this rule.
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行单价、数量、金额不能同时为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }

                //税率不能为空
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[14].Value)==""){
                    // Column 14 must not be empty. The next two checks look at columns 14 and 15
                    // together.
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行税率不能为空！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }
                // When column 14 is empty, column 15 is also tested with IsNumericNew, which can
                // add a second message for the same row.
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[14].Value) == "") { 
                    if (!OperateString.IsNumericNew(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[15].Value)))
                    {
                        System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行税额只能是数字！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isValid = false;
                    }}
                // When column 15 is empty, column 14 goes through IsDecimal, the same test that a
                // non-empty column 14 gets further down.
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[15].Value)==""){
                   if(!OperateString.IsDecimal(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[14].Value))){
                       System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行税率只能大于1的数字！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       isValid = false;
                }}
                

                //主知日期格式是否正确
                if (!OperateString.IsDate(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[16].Value))){
                // Column 16 goes straight to IsDate, without a separate emptiness check first.
                System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行日期格式错误！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isValid = false;
                }

                //校验物品中包含特殊字符
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[6].Value).Contains("'"))
                {
                    // Columns 6, 7, 8, 2, 1 and 0 are checked for a single quote one at a time.
                    // Every column is checked again in the loop below, so a quote in one of these
                    // columns gives two messages.
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行物品中包含非法字条【'】！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }
                //校验规格中包含特殊字符
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[7].Value).Contains("'"))
                {
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行规格中包含非法字条【'】！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }

                //校验单位中包含特殊字符
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[8].Value).Contains("'"))
                {
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行单位中包含非法字条【'】！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }
                //检验客户单位
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[2].Value).Contains("'"))
                {
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行物品中包含非法字条【'】！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }
                //发票类型
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[1].Value).Contains("'"))
                {
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行发票类别中包含非法字条【'】！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }
                //检验单据号
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[0].Value).Contains("'"))
                {
                    System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行单据号中包含非法字条【'】！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isValid = false;
                }

                //校验单价
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[9].Value) != "") { 
                    //检验单价
                    if (!OperateString.IsNumericNew(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[9].Value)))
                    {
                        // The numeric checks on columns 9 to 13 and 15 run only for non-empty
                        // cells. Column 14 uses IsDecimal instead.
                        System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行单价只能是正数字！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isValid = false;
                    }}
                //数量
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[10].Value) != ""){
                    if (!OperateString.IsNumericNew(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[10].Value)))
                    {
                        System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行数量只能是正数字！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isValid = false;
                    }
                }
                //金额
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[11].Value) != "") {
                    if (!OperateString.IsNumericNew(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[11].Value)))
                    {
                        System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行金额只能是正数字！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isValid = false;
                    }
                    }
                //校验折扣率
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[12].Value) != ""){
                    if (!OperateString.IsNumericNew(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[12].Value)))
                    {
                        System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行折扣率只能是数字！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isValid = false;
                    }
                    }
                //校验折扣额
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[13].Value) != ""){
                    if (!OperateString.IsNumericNew(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[13].Value)))
                    {
                        System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行折扣额只能是数字！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isValid = false;
                    }
                    }
                //校验税率
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[14].Value) != ""){
                    if (!OperateString.IsDecimal(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[14].Value)))
                    {
                        System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行税率只能是数字！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isValid = false;
                    }
                }
                //校验税额
                if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[15].Value) != ""){
                    if (!OperateString.IsNumericNew(OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[15].Value)))
                    {
                        System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行税额只能是数字！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isValid = false;
                    }
                }

                // Scans every column of the row for a single quote, including columns beyond the
                // 17 checked ones. The message gives the 0-based column index.
                for (int j = 0; j < InputDataGridViewName.Columns.Count; j++)
                {
                    if (OperateString.NullConvertString(InputDataGridViewName.Rows[i].Cells[j].Value).ToString().Contains("'"))
                    {
                        System.Windows.Forms.MessageBox.Show("第" + i.ToString() + "行，第"+j.ToString()+"列单元格中包含非法字条【'】！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isValid = false;
                    }

                }
                // The break comes only after the whole row has been checked, so every problem in
                // the first failing row is shown but later rows are not examined.
                if (!isValid)
                {
                    break;
                }
            }

           
               
           

            // True only when every row passed every check, or when the grid has no rows.
            return isValid;
        }
    }
}
