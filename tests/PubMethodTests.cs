/*
 * Exercises the shared helper classes one at a time: week dates, file download with progress,
 * spreadsheet export and import checks, file moves, amounts in capitals, input language, trees,
 * invoice text export, logs, XML, string checks and the registry. Each test instance works in its
 * own temporary folder, created by the constructor and removed with its contents by Dispose.
 * Downloads come from one-shot servers on the loopback address. Save-as prompts and message boxes
 * are answered and captured through Modal, so the expected message text can be compared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CCWin.SkinControl;
using Microsoft.Win32;
using PubMethod;
using Xunit;

namespace Tests
{
    public class PubMethodTests : IDisposable
    {
        /// <summary>
        /// Export files other than the Unicode one are read back in GB2312, matching how the
        /// exporters write them.
        /// </summary>
        private static readonly Encoding Gb2312 = Encoding.GetEncoding("GB2312");
        /// <summary>
        /// A fresh Guid in N format (32 hex digits, no hyphens) keeps each test instance from
        /// sharing a folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pubmethod-" + Guid.NewGuid().ToString("N"));

        public PubMethodTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string PathOf(string name)
        {
            return Path.Combine(dir, name);
        }

        private static DataGridView Grid(string[] headers, params object[][] rows)
        {
            // AllowUserToAddRows is off, so Rows holds only the given rows, without the trailing
            // blank new row it would otherwise include.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            foreach (string header in headers)
            {
                grid.Columns.Add(header, header);
            }
            foreach (object[] row in rows)
            {
                grid.Rows.Add(row);
            }
            return grid;
        }

        [Fact]
        public void GetDTForWeekTakesTheWeekFromSundayToSaturday()
        {
            DateTime wednesday = new DateTime(2026, 12, 16);
            // The week runs Sunday to Saturday. From a Wednesday, Monday lies two days back and
            // Sunday three days back; from a Sunday, Saturday lies six days ahead.
            Assert.Equal(new DateTime(2026, 12, 14), OperateDate.getDTForWeek(wednesday, DayOfWeek.Monday));
            Assert.Equal(new DateTime(2026, 12, 13), OperateDate.getDTForWeek(wednesday, DayOfWeek.Sunday));
            Assert.Equal(new DateTime(2026, 12, 19), OperateDate.getDTForWeek(new DateTime(2026, 12, 13), DayOfWeek.Saturday));
        }

        /// <summary>Serves one answer on 127.0.0.1 and returns its address.</summary>
        public static string Serve(byte[] body, int status = 200)
        {
            HttpListener listener = new HttpListener();
            // Next's upper bound is exclusive, so the port falls between 20000 and 39999; the
            // listener answers exactly one request on a pool thread.
            string prefix = "http://127.0.0.1:" + new Random().Next(20000, 40000) + "/";
            listener.Prefixes.Add(prefix);
            listener.Start();
            ThreadPool.QueueUserWorkItem(delegate
            {
                HttpListenerContext context = listener.GetContext();
                context.Response.StatusCode = status;
                // Setting ContentLength64 sends a Content-Length header, which gives the download
                // a known total for its progress.
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            // Any path under the prefix reaches the listener; the file name only makes the address
            // look like a tool download.
            return prefix + "tools/Sun.exe";
        }

        /// <summary>Answers one request on 127.0.0.1 with the given head and body, then closes the connection.</summary>
        private static string ServeRaw(string head, byte[] body)
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint after Start.
            // Raw TCP lets the reply omit Content-Length or break a chunked body.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ThreadPool.QueueUserWorkItem(delegate
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    string request = "";
                    byte[] buffer = new byte[4096];
                    // Starts at 1 so the loop runs at least once. Reading stops at the blank line
                    // ending the request headers, or when the client closes.
                    int read = 1;
                    while (!request.Contains("\r\n\r\n") && read > 0)
                    {
                        read = stream.Read(buffer, 0, buffer.Length);
                        request += Encoding.ASCII.GetString(buffer, 0, read);
                    }
                    // The head gets the blank line that ends the headers, then the body follows.
                    // Leaving the using closes the connection, which marks the body's end when no
                    // length was sent.
                    byte[] answer = Encoding.ASCII.GetBytes(head + "\r\n\r\n");
                    stream.Write(answer, 0, answer.Length);
                    stream.Write(body, 0, body.Length);
                }
                listener.Stop();
            });
            return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/tools/Sun.exe";
        }

        [Fact]
        public void FileDownFileSavesTheFileAndShowsItsProgress()
        {
            // Casting keeps each index's low byte, so the 5000 bytes cycle through 0 to 255 (300
            // becomes 44), a pattern that any misplaced block would break.
            byte[] body = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            SkinLabel sum = new SkinLabel(), current = new SkinLabel(), percent = new SkinLabel();
            ProgressBar bar = new ProgressBar();
            OperateDownLoad.FileDownFile(Serve(body), PathOf("Sun.exe"), sum, current, percent, bar);
            Assert.Equal(body, File.ReadAllBytes(PathOf("Sun.exe")));
            // Both byte labels show the total with the byte suffix, percent reaches 100, and the
            // bar's maximum and value both equal the 5000 bytes.
            Assert.Equal("5000字节", sum.Text);
            Assert.Equal("5000字节", current.Text);
            Assert.Equal("100%", percent.Text);
            Assert.Equal(5000, bar.Value);
            Assert.Equal(5000, bar.Maximum);

            // An HTTP/1.0 reply without Content-Length has no known size; the download must still
            // read until the close, keep every byte and show no message.
            Modal noLength = Modal.Run(() => OperateDownLoad.FileDownFile(ServeRaw("HTTP/1.0 200 OK", body), PathOf("NoLength.exe"), sum, current, percent, new ProgressBar()));
            Assert.Empty(noLength.Messages);
            Assert.Equal(body, File.ReadAllBytes(PathOf("NoLength.exe")));
        }

        [Fact]
        public void FileDownFileReportsAFailedDownloadAndKeepsAnExistingFile()
        {
            // A 404 shows the download-error message and leaves no file behind.
            Modal failed = Modal.Run(() => OperateDownLoad.FileDownFile(Serve(new byte[1], 404), PathOf("a.exe"), new SkinLabel(), new SkinLabel(), new SkinLabel(), new ProgressBar()));
            Assert.StartsWith("文件下载过程中发生错误", failed.Text);
            Assert.False(File.Exists(PathOf("a.exe")));

            byte[] body = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            // The chunk header 1388 is hexadecimal for 5000, but only 3000 bytes follow before the
            // connection closes, so the transfer breaks mid-body and the error message appears.
            byte[] cutBody = Encoding.ASCII.GetBytes("1388\r\n").Concat(body.Take(3000)).ToArray();
            Modal cut = Modal.Run(() => OperateDownLoad.FileDownFile(ServeRaw("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked", cutBody), PathOf("cut.exe"), new SkinLabel(), new SkinLabel(), new SkinLabel(), new ProgressBar()));
            Assert.StartsWith("文件下载过程中发生错误", cut.Text);
            // A complete download to the same path afterwards yields the whole body.
            OperateDownLoad.FileDownFile(Serve(body), PathOf("cut.exe"), new SkinLabel(), new SkinLabel(), new SkinLabel(), new ProgressBar());
            Assert.Equal(body, File.ReadAllBytes(PathOf("cut.exe")));

            File.WriteAllText(PathOf("b.exe"), "old");
            // Port 1 on loopback refuses the connection, and the existing file keeps its content.
            OperateDownLoad.FileDownFile("http://127.0.0.1:1/none", PathOf("b.exe"), new SkinLabel(), new SkinLabel(), new SkinLabel(), new ProgressBar());
            Assert.Equal("old", File.ReadAllText(PathOf("b.exe")));
        }

        [Fact]
        public void ExportDataGridViewToExcelWritesTabsAndKeepsAmountsAsText()
        {
            // The third header is empty, so the header line ends with a tab. Cells are trimmed,
            // and the amount column (headed 金额) is written as a formula string such as ="12.50" so
            // the trailing zero survives. Other columns stay plain, and null cells become empty.
            DataGridView grid = Grid(new[] { "商品名称", "金额", "" }, new object[] { " 笔 ", "12.50", "True" }, new object[] { null, "3", null });
            Modal.Run(() => OperateExcel.ExportDataGridViewToExcel(grid), Modal.SaveAs(PathOf("grid.xls")));
            Assert.Equal(new[] { "商品名称\t金额\t", "笔\t=\"12.50\"\tTrue", "\t=\"3\"\t" }, File.ReadAllLines(PathOf("grid.xls"), Gb2312));
        }

        [Fact]
        public void ExportDataTableToExcelWrapsOnlyAmountColumnsAndExcel1WrapsAll()
        {
            DataTable table = new DataTable();
            table.Columns.Add("单价");
            table.Columns.Add("名称");
            table.Rows.Add("5", "笔");
            // ExportDataTableToExcel wraps only the price column's values, while
            // ExportDataTableToExcel1 wraps every value, text included; headers stay plain in
            // both.
            Modal.Run(() => OperateExcel.ExportDataTableToExcel(table), Modal.SaveAs(PathOf("t.xls")));
            Assert.Equal(new[] { "单价\t名称", "=\"5\"\t笔" }, File.ReadAllLines(PathOf("t.xls"), Gb2312));
            Modal.Run(() => OperateExcel.ExportDataTableToExcel1(table), Modal.SaveAs(PathOf("t1.xls")));
            Assert.Equal(new[] { "单价\t名称", "=\"5\"\t=\"笔\"" }, File.ReadAllLines(PathOf("t1.xls"), Gb2312));
        }

        [Fact]
        public void ExFilePragramerDataGridExportsTheTickedRowsInUnicode()
        {
            // Only rows whose 选择 cell is True are written, and the selection column itself is left
            // out. The title is the first line, the file is Unicode, and the success message is
            // the title followed by a fixed suffix.
            DataGridView grid = Grid(new[] { "选择", "名称", "数量" }, new object[] { "True", "笔", "2" }, new object[] { "False", "纸", "9" });
            Modal done = Modal.Run(() => OperateExcel.ExFilePragramerDataGrid(grid, "商品清单"), Modal.SaveAs(PathOf("x.xls")));
            Assert.Equal(new[] { "商品清单", "名称\t数量\t", "笔\t2\t" }, File.ReadAllLines(PathOf("x.xls"), Encoding.Unicode));
            Assert.Equal("商品清单数据导出成功", done.Text);
        }

        [Fact]
        public void GetExcelSheetNamesWithoutAProviderSaysWhy()
        {
            string info;
            // With the OLE DB provider named in the connection string unavailable,
            // GetExcelSheetNames returns null and explains through info. GetWorksheet shows the
            // import-failure message and returns an empty DataSet rather than null.
            string connect = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + PathOf("a.xls") + ";Extended Properties=Excel 12.0";
            Assert.Null(OperateExcel.GetExcelSheetNames(PathOf("a.xls"), connect, out info));
            Assert.Contains("OleDb", info);

            DataSet data = null;
            Modal failed = Modal.Run(() => data = OperateExcel.GetWorksheet(PathOf("a.xls"), "Sheet1", connect));
            Assert.StartsWith("导入过程发生异常", failed.Text);
            Assert.Empty(data.Tables);
        }

        /// <summary>
        /// The seventeen column headers the import checks expect, in order. ImportRow fills one row
        /// that satisfies them, with the unit price as its only variable.
        /// </summary>
        private static readonly string[] ImportHeaders = { "单据号", "发票类别", "客户名称", "税号", "开户行及账号", "地址电话", "商品名称", "规格", "单位", "单价", "数量", "金额", "折扣率", "折扣额", "税率", "税额", "日期" };

        private static object[] ImportRow(string price)
        {
            return new object[] { "D1", "增票", "客户甲", "", "", "", "笔", "", "支", price, "2", "", "", "", "0.13", "", "2026-12-01" };
        }

        [Fact]
        public void ExcelConditionChecksTheHeadersAndTheRows()
        {
            // Correct headers with a valid row pass silently. Renaming the fourth header is
            // refused with a message naming the fourth column, and headers with no rows are
            // refused as empty import data.
            Modal ok = Modal.Run(() => Assert.True(OperateExcel.ExcelCondition(Grid(ImportHeaders, ImportRow("1")))));
            Assert.Empty(ok.Messages);

            string[] wrong = (string[])ImportHeaders.Clone();
            wrong[3] = "纳税人识别号";
            Modal refused = Modal.Run(() => Assert.False(OperateExcel.ExcelCondition(Grid(wrong, ImportRow("1")))));
            Assert.Equal("第四列名是税号名称并且列必须有！", refused.Text);
            Modal empty = Modal.Run(() => Assert.False(OperateExcel.ExcelCondition(Grid(ImportHeaders))));
            Assert.Equal("导入数据为空！", empty.Text);
        }

        [Fact]
        public void ExcelDataAcceptsAGoodRowAndStopsAtTheFirstBadOne()
        {
            // Rows are checked in order, and the first failure ends the check. The negative price
            // in row 0 is reported, with rows counted from zero, and the text price in row 1 is
            // never reached. An empty document number is refused the same way.
            Modal ok = Modal.Run(() => Assert.True(OperateExcel.ExcelData(Grid(ImportHeaders, ImportRow("1.5"), ImportRow("2")))));
            Assert.Empty(ok.Messages);

            Modal refused = Modal.Run(() => Assert.False(OperateExcel.ExcelData(Grid(ImportHeaders, ImportRow("-1"), ImportRow("abc")))));
            Assert.Equal(new[] { "第0行单价只能是正数字！" }, refused.Messages);

            object[] unfilled = ImportRow("1");
            unfilled[0] = null;
            Modal empty = Modal.Run(() => Assert.False(OperateExcel.ExcelData(Grid(ImportHeaders, unfilled))));
            Assert.Equal(new[] { "第0行单据号不能为空！" }, empty.Messages);
        }

        [Fact]
        public void MoveFileAndCopyDirectory()
        {
            File.WriteAllText(PathOf("a.txt"), "a");
            // Moving a missing source neither throws nor creates the target.
            OperateFile.MoveFile(PathOf("a.txt"), PathOf("b.txt"));
            Assert.Equal("a", File.ReadAllText(PathOf("b.txt")));
            OperateFile.MoveFile(PathOf("missing.txt"), PathOf("c.txt"));
            Assert.False(File.Exists(PathOf("c.txt")));

            Directory.CreateDirectory(PathOf("src/sub/deep"));
            File.WriteAllText(PathOf("src/sub/deep/d.txt"), "d");
            // CopyDirectory creates the target path and copies nested folders below it; a missing
            // source reports success and creates nothing.
            Assert.True(OperateFile.CopyDirectory(PathOf("src"), PathOf("dst/inner"), false));
            Assert.Equal("d", File.ReadAllText(PathOf("dst/inner/sub/deep/d.txt")));

            Assert.True(OperateFile.CopyDirectory(PathOf("none"), PathOf("dst2"), false));
            Assert.False(Directory.Exists(PathOf("dst2")));

            // With overwrite false, copying onto files that already exist shows the exception text
            // and returns false.
            Modal refused = Modal.Run(() => Assert.False(OperateFile.CopyDirectory(PathOf("src/sub/deep"), PathOf("dst/inner/sub/deep"), false)));
            Assert.StartsWith("异常错误：", refused.Text);
        }

        /// <summary>
        /// The cases cover zero; an amount with no 分, which gets the whole-amount ending; a
        /// negative value, written without a sign; and skipped places, written as a single 零
        /// (10005.3 skips thousands, hundreds and tens). They also cover the 亿 place and the
        /// largest value with thirteen integer digits; one more digit gives the overflow text.
        /// </summary>
        [Theory]
        [InlineData("0", "零元整")]
        [InlineData("1.50", "壹元伍角整")]
        [InlineData("-1234567.89", "壹佰贰拾叁万肆仟伍佰陆拾柒元捌角玖分")]
        [InlineData("10005.3", "壹万零伍元叁角整")]
        [InlineData("100000000", "壹亿元整")]
        [InlineData("100000005", "壹亿零伍元整")]
        [InlineData("100100000", "壹亿零壹拾万元整")]
        [InlineData("9999999999999.99", "玖万玖仟玖佰玖拾玖亿玖仟玖佰玖拾玖万玖仟玖佰玖拾玖元玖角玖分")]
        [InlineData("10000000000000", "溢出")]
        public void CmycurDWritesTheAmountInCapitals(string amount, string expected)
        {
            Assert.Equal(expected, OperateMoney.CmycurD(decimal.Parse(amount)));
        }

        [Fact]
        public void SetSrfSwitchesToTheUsersInputLanguageOrReportsABadFile()
        {
            // Uses the first installed layout so the switch can be observed wherever the test
            // runs. The XML maps the user name to that layout and is placed in the startup folder,
            // where SetSrf reads it; a missing file is reported with a message naming it.
            string layout = InputLanguage.InstalledInputLanguages[0].LayoutName;
            File.WriteAllText(Path.Combine(Application.StartupPath, "srf-test.xml"), "<root><user><username>张三</username><inputcode>" + layout + "</inputcode></user></root>");
            Modal ok = Modal.Run(() => OperateSrf.SetSrf("张三", "srf-test.xml"));
            Assert.Empty(ok.Messages);
            Assert.Equal(layout, InputLanguage.CurrentInputLanguage.LayoutName);

            Modal bad = Modal.Run(() => OperateSrf.SetSrf("张三", "srf-missing.xml"));
            Assert.Equal("输入法设置有错误，请检查 安装目录srf-missing.xml文件内容", bad.Text);
        }

        private class Dept
        {
            public int ID { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// Nullable so top-level items can carry no parent.
            /// </summary>
            public int? ParentID { get; set; }
        }

        [Fact]
        public void CreateTreeForDataTableNestsRowsUnderTheirParents()
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("name");
            table.Columns.Add("parentid", typeof(int));
            // A parent id of 0 marks a top-level row. Nodes are keyed by the id text and titled by
            // the name column, so the chain 1, 2, 3 is reachable by key.
            table.Rows.Add(1, "总部", 0);
            table.Rows.Add(2, "财务", 1);
            table.Rows.Add(3, "会计", 2);
            table.Rows.Add(4, "分部", 0);
            TreeView tree = new TreeView();
            OperateTree.CreateTreeForDataTable(null, tree, table, "id", "name", "name", null);
            Assert.Equal(2, tree.Nodes.Count);
            Assert.Equal("会计", tree.Nodes["1"].Nodes["2"].Nodes["3"].Text);

            // Given a root node, the tree holds only that root, with the top-level rows under it.
            // Each call replaces what the previous call built, and an empty table leaves the tree
            // empty.
            TreeNode root = new TreeNode("根");
            OperateTree.CreateTreeForDataTable(root, tree, table, "id", "name", null, null);
            Assert.Same(root, tree.Nodes.Cast<TreeNode>().Single());
            Assert.Equal(new[] { "总部", "分部" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));

            table.Clear();
            OperateTree.CreateTreeForDataTable(null, tree, table, "id", "name", null, null);
            Assert.Empty(tree.Nodes);
        }

        [Fact]
        public void CreateTreeForListNestsItemsUnderTheirParents()
        {
            List<Dept> list = new List<Dept>
            {
                new Dept { ID = 1, Name = "总部", ParentID = null },
                new Dept { ID = 2, Name = "财务", ParentID = 1 },
                new Dept { ID = 3, Name = "会计", ParentID = 2 },
            };
            TreeView tree = new TreeView();
            TreeNode root = new TreeNode("根");
            // A null ParentID marks the top level; the sixth argument names the property stored in
            // each node's Tag, here Name.
            OperateTree.CreateTreeForList(root, tree, list, "ID", "Name", "Name", null);
            Assert.Equal("会计", root.Nodes["1"].Nodes["2"].Nodes["3"].Tag);
        }

        /// <summary>
        /// Builds the rows of one invoice, number 123, with a tax of 1.3 on each row. The first row
        /// is the item priced 11.3, and later rows are discount lines priced 0. The document number
        /// carries a // prefix the export is expected to strip.
        /// </summary>
        private static DataSet Invoices(string taxIncluded, string rate, params string[] amounts)
        {
            string[] columns = { "发票号码", "日期", "作废标记", "发票类别", "发票类别码", "单据号", "是否含税", "税率", "金额", "税额", "客户名称", "税号", "地址电话", "开户行及账号", "备注", "开票人", "复核人", "收款人", "商品名称", "规格型号", "计量单位", "数量", "单价" };
            DataTable table = new DataTable();
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
            for (int i = 0; i < amounts.Length; i++)
            {
                table.Rows.Add("123", "2024-02-10", "否", "增票", "1100", "//D001", taxIncluded, rate, amounts[i], "1.3", "客户甲", "9141", "郑州", "工行", "", "张三", "李四", "王五", i == 0 ? "笔" : "折扣", "", "支", "1", i == 0 ? "11.3" : "0");
            }
            DataSet data = new DataSet();
            data.Tables.Add(table);
            return data;
        }

        private static DataSet Seller()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "企业名称", "税号", "地址电话", "开户行及账号" })
            {
                table.Columns.Add(column);
            }
            table.Rows.Add("销方", "9100", "洛阳", "建行");
            DataSet data = new DataSet();
            data.Tables.Add(table);
            return data;
        }

        /// <summary>
        /// Two ticked rows with the same invoice number, using both spellings of true; the export
        /// is expected to write that invoice once.
        /// </summary>
        private static DataGridView Ticked()
        {
            return Grid(new[] { "xz", "发票号码" }, new object[] { "True", "123" }, new object[] { "true", "123" });
        }

        [Fact]
        public void ExportTxtWritesTheInvoiceFile()
        {
            Modal done = Modal.Run(() => OperateTxt.ExportTxt(Ticked(), Seller(), Invoices("含税", "13", "11.3", "-1.13")), Modal.SaveAs(PathOf("INVOUT.txt")));
            Assert.Equal("数据导出成功！", done.Text);
            string[] lines = File.ReadAllLines(PathOf("INVOUT.txt"), Gb2312);
            // Six lines: the file header, the period from the first to the last day of the invoice
            // month, the invoice count heading, the invoice head, and one line per item.
            Assert.Equal(6, lines.Length);
            Assert.Equal("SJJK0201~~已开发票传出", lines[0]);
            Assert.Equal("1~~20240201~~20240229", lines[1]);
            Assert.Equal("//发票1", lines[2]);
            // In the head, the invoice number is padded to eight digits and the rate 13 becomes
            // 0.13. The amount 9 is each tax-included amount divided by 1.13 and summed (11.3
            // gives 10, -1.13 gives -1). The tax 2.6 sums both rows' 1.3.
            Assert.Equal("0~~0~~0~~1100~~00000123~~2~~20240210~~2~~D001~~9~~0.13~~2.6~~客户甲~~9141~~郑州~~工行~~销方~~9100~~洛阳~~建行~~~~张三~~李四~~王五~~", lines[3]);
            // Item lines keep the tax-included amount. The discount line's zero price is left
            // empty, and the trailing 1 flags tax-included.
            Assert.Equal("0~~笔~~~~支~~1~~11.3~~0.13~~1.3~~11.3~~1~~", lines[4]);
            Assert.Equal("1~~折扣~~~~支~~1~~-1.13~~0.13~~1.3~~~~1~~", lines[5]);

            // Tax-exclusive rows keep their amount, an empty rate becomes 0, and the trailing flag
            // becomes 0.
            Modal noRate = Modal.Run(() => OperateTxt.ExportTxt(Ticked(), Seller(), Invoices("不含税", "", "10")), Modal.SaveAs(PathOf("NORATE.txt")));
            Assert.Equal("数据导出成功！", noRate.Text);
            Assert.Contains("~~10~~0~~1.3~~", File.ReadAllLines(PathOf("NORATE.txt"), Gb2312)[3]);
            Assert.Equal("0~~笔~~~~支~~1~~10~~0~~1.3~~11.3~~0~~", File.ReadAllLines(PathOf("NORATE.txt"), Gb2312)[4]);
        }

        [Fact]
        public void ExportTxtRoundsEachRowOnlyInTheRoundingForm()
        {
            // Without the rounding argument, the amounts sum exactly to 30.009. With 2, each row
            // rounds before summing: 10.005 gives 10.00 and 20.004 gives 20.00, so the head shows
            // 30.00.
            Modal.Run(() => OperateTxt.ExportTxt(Ticked(), Seller(), Invoices("不含税", "0.13", "10.005", "20.004")), Modal.SaveAs(PathOf("a.txt")));
            Assert.Contains("~~30.009~~0.13~~2.6~~", File.ReadAllLines(PathOf("a.txt"), Gb2312)[3]);
            Modal.Run(() => OperateTxt.ExportTxt(Ticked(), Seller(), Invoices("不含税", "0.13", "10.005", "20.004"), 2), Modal.SaveAs(PathOf("b.txt")));
            Assert.Contains("~~30.00~~0.13~~2.6~~", File.ReadAllLines(PathOf("b.txt"), Gb2312)[3]);

            // An empty grid is refused with a message asking for a query first.
            Modal empty = Modal.Run(() => OperateTxt.ExportTxt(new DataGridView(), Seller(), Invoices("含税", "13")));
            Assert.Equal("当前数据集为空，请先查询出需要导出的数据，再导出！", empty.Text);
        }

        [Fact]
        public void TxtConversions()
        {
            // GetCurrentAllFan pads month and day to eight digits. A second argument of 1 gives
            // the month's last day (29 in a leap February, 28 otherwise), and 0 gives the first
            // day.
            Assert.Equal("20240205", OperateTxt.GetCurrentAllFan("2024-2-5"));
            Assert.Equal("20240229", OperateTxt.GetCurrentAllFan("2024-02-10", 1));
            Assert.Equal("20230228", OperateTxt.GetCurrentAllFan("2023-02-10", 1));
            Assert.Equal("20261201", OperateTxt.GetCurrentAllFan("2026-12-31", 0));
            Assert.Equal("20261231", OperateTxt.GetCurrentAllFan("2026-12-01", 1));
            // The null-tolerant converters trim text and turn null or blank into zero or false.
            // ReturnTaxCord pads to eight digits and gives empty above eight. BQ pads to three and
            // gives 000 for empty or longer text.
            Assert.Equal(0m, OperateTxt.isnullreturndecimal(null));
            Assert.Equal(12.5m, OperateTxt.isnullreturndecimal(" 12.5"));
            Assert.Equal(0, OperateTxt.isnullreturnint(" "));
            Assert.Equal(7, OperateTxt.isnullreturnint("7"));
            Assert.False(OperateTxt.isnullConvertBool("False"));
            Assert.False(OperateTxt.isnullConvertBool(null));
            Assert.True(OperateTxt.isnullConvertBool("1"));
            Assert.Equal("00001234", OperateTxt.ReturnTaxCord("1234"));
            Assert.Equal("12345678", OperateTxt.ReturnTaxCord("12345678"));
            Assert.Equal("", OperateTxt.ReturnTaxCord("123456789"));
            Assert.Equal(new[] { "007", "012", "123", "000", "000" }, new[] { "7", "12", "123", "", "1234" }.Select(OperateTxt.BQ));
        }

        [Fact]
        public void RegtxtRefusesAFileThatDoesNotMatch()
        {
            // A four-line file that does not match is refused, and a file with an empty line is
            // refused too rather than throwing.
            File.WriteAllLines(PathOf("reg.txt"), new[] { "2026", "12", "31", "0123456789ABCDEF" });
            Assert.False(OperateTxt.regtxt(PathOf("reg.txt")));
            File.WriteAllLines(PathOf("reg2.txt"), new[] { "2026", "", "31", "0123456789ABCDEF" });
            Assert.False(OperateTxt.regtxt(PathOf("reg2.txt")));
        }

        [Fact]
        public void OperateLogListsTheUnpairedEntries()
        {
            File.WriteAllLines(PathOf("op.log"), new[] { "2026-12-14 张三导入数据开始", "2026-12-14 张三导入数据结束", "2026-12-14 李四发票导出开始" });
            // A start entry without its end is listed with a CRLF ending, and a fully paired log
            // gives empty text. A line too short to parse returns, and shows, the read-error
            // message.
            Assert.Equal("2026-12-14 李四发票导的操作\r\n", OperateTxt.OperateLog(PathOf("op.log")));
            File.WriteAllLines(PathOf("paired.log"), new[] { "2026-12-14 张三导入数据开始", "2026-12-14 张三导入数据结束" });
            Assert.Equal("", OperateTxt.OperateLog(PathOf("paired.log")));
            File.WriteAllLines(PathOf("short.log"), new[] { "开始" });
            Modal failed = Modal.Run(() => Assert.StartsWith("读取操作日志时发生异常", OperateTxt.OperateLog(PathOf("short.log"))));
            Assert.StartsWith("读取操作日志时发生异常", failed.Text);
        }

        [Fact]
        public void OperateLogsAreAppendedUnderTheProgramFolder()
        {
            // The log folder is removed first, so writing fails with the write-error message; the
            // writer does not create the folder.
            string logDir = Path.Combine(Application.StartupPath, "log");
            if (Directory.Exists(logDir))
            {
                Directory.Delete(logDir, true);
            }
            Modal failed = Modal.Run(() => OperateTxt.WriteSaveOperateLog("张三", "登录", "成功"));
            Assert.StartsWith("写日志过程发生异常", failed.Text);

            Directory.CreateDirectory(logDir);
            // Both writers append to the same GB2312 file: the save log as one slash-joined line,
            // and the registration log as one line per value.
            OperateTxt.WriteSaveOperateLog("张三", "登录", "成功");
            OperateTxt.WriteRegOperateLog("注册", "A001", "1", "新增");
            Assert.Equal(new[] { "张三/登录/成功", "注册", "A001", "1", "新增" }, File.ReadAllLines(Path.Combine(logDir, "操作日志.log"), Gb2312));
        }

        [Fact]
        public void XmlReadersReturnTheLastMatchingAttribute()
        {
            File.WriteAllText(PathOf("update.xml"), "<update><file Version=\"1.0\"/><file Version=\"1.2\"/></update>");
            // Both readers return the attribute of the last matching element, or empty when no
            // element matches. GetXmlNodeValue returns a connection-failure text for a missing
            // file rather than throwing.
            Assert.Equal("1.2", OperateUpdate.GetXmlNodeValue(PathOf("update.xml"), "file", "Version"));
            Assert.Equal("1.2", OperateXml.ReadXmlNode(PathOf("update.xml"), "file", "Version"));
            Assert.Equal("", OperateUpdate.GetXmlNodeValue(PathOf("update.xml"), "none", "Version"));
            Assert.Equal("服务器连接失败，请检查网络", OperateUpdate.GetXmlNodeValue(PathOf("missing.xml"), "file", "Version"));
            File.WriteAllText(PathOf("notice.xml"), "<update><file Version=\"1.2\" /><notice version=\"1.0.7\">text</notice></update>");
            Assert.Equal("1.0.7", OperateUpdate.GetXmlNodeValue(PathOf("notice.xml"), "notice", "version"));
            Assert.Equal("1.0.7", OperateXml.ReadXmlNode(PathOf("notice.xml"), "notice", "version"));
        }

        [Fact]
        public void OperateStringAcceptsPlainTextAndRefusesSql()
        {
            // IsSafeSqlString refuses quotes, semicolons in either width and comment marks. Filter
            // refuses SQL keywords but accepts text where they appear only inside longer words.
            Assert.True(OperateString.IsSafeSqlString("张三 0371-60000001"));
            Assert.True(OperateString.Filter("selection updated"));
            foreach (string text in new[] { "a'b", "1;2", "x--", "/*", "；" })
            {
                Assert.False(OperateString.IsSafeSqlString(text), text);
            }
            foreach (string text in new[] { "1 union select", "DROP table", "exec xp_cmdshell" })
            {
                Assert.False(OperateString.Filter(text), text);
            }
            // NullConvertString turns DBNull and null into empty text. IsNumericNew accepts only
            // unsigned plain decimals, and IsDate checks real calendar days, so February 29 passes
            // only in a leap year.
            Assert.Equal("", OperateString.NullConvertString(DBNull.Value));
            Assert.Equal("", OperateString.NullConvertString(null));
            Assert.Equal("5", OperateString.NullConvertString(5));
            Assert.True(OperateString.IsNumericNew("12.5"));
            Assert.False(OperateString.IsNumericNew("-1"));
            Assert.False(OperateString.IsNumericNew("1e3"));
            Assert.True(OperateString.IsDecimal("0.13"));
            Assert.False(OperateString.IsDecimal("13%"));
            Assert.True(OperateString.IsDate("2024-02-29"));
            Assert.False(OperateString.IsDate("2026-02-29"));
        }

        [Fact]
        public void OperateRegistReadsHkeyLocalMachine()
        {
            // Creates a throwaway key under HKLM. ReadRegistry gives null for a missing value or a
            // missing key, and GetSubKeyName returns the subkey's name, or empty for a key with no
            // subkeys.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\TelroRiaTest\\A3"))
            {
                key.SetValue("VERSION", "3.0");
            }
            Assert.Equal("3.0", OperateRegist.ReadRegistry("SOFTWARE\\TelroRiaTest\\A3", "VERSION"));
            Assert.Null(OperateRegist.ReadRegistry("SOFTWARE\\TelroRiaTest\\A3", "NONE"));
            Assert.Null(OperateRegist.ReadRegistry("SOFTWARE\\TelroRiaTest\\A9", "VERSION"));
            Assert.Equal("A3", OperateRegist.GetSubKeyName("SOFTWARE\\TelroRiaTest"), true);
            Assert.Equal("", OperateRegist.GetSubKeyName("SOFTWARE\\TelroRiaTest\\A3"));
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\TelroRiaTest");
        }
    }
}
