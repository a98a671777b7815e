/*
 * Provides static helpers for a WinForms program: opening OLE DB connections to a local database
 * file and to folders of tables, running SQL into readers, DataSets, grids and combo boxes,
 * converting null or blank values to defaults, splitting delimited strings, driving DataGridView
 * and TreeView check states, exporting grids as tab-separated text, and querying the machine for
 * processes, services, registry values, WMI data and ping results. Many query helpers run on the
 * shared objconnection and expect it to be open already. The folder-table helpers instead open a
 * new connection per call into objconnectionNew and close it afterwards. GetDataAddList fills the
 * shared AddList from an XML file, and AdjustC_S and AddDataBase read its first entries, so it
 * must run before them. Items in the form "text|id" built by the combo binders are taken apart
 * again by GetSplitString and Strjq.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using CSkin;
using TelroRia;
using System.Xml;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Data.SqlClient;
using System.Management;
using System.ServiceProcess;
using System.Net.NetworkInformation;

namespace TelroRia
{
    class Function
    {
        //获取数据库用户名
        public static string[] inputarray = new string[3];

        /// <summary>
        /// 第一步：创建连接,连接数据库
        /// </summary>
        /// <returns></returns>
        public static OleDbConnection objconnection;
        /// <summary>
        /// objconnection above is only read in this file: SqlDataread, SqlDataAptDataGridView,
        /// SqlDataSet, GetDataTable, Dataexecute, DataExecuteNonQuery and the three-argument
        /// GetDataSet all run on it, so it must be assigned and opened before they are called.
        /// objconnectionNew is overwritten by every OdbcDataSet and OdbcExecuteScalar call and
        /// closed again before they return, so between calls it holds a closed connection to the
        /// last folder used.
        /// </summary>
        public static OleDbConnection objconnectionNew;

        /// <summary>
        /// Builds a new connection to the database file in the application's startup folder and
        /// returns it already open. Every call creates a separate connection, and the caller owns
        /// it: SetSubItem, GetID and the four-argument GetDataSet close or dispose the one they
        /// receive. If the file is missing or cannot be opened, Open throws and nothing is
        /// returned.
        /// </summary>
        public static System.Data.OleDb.OleDbConnection CreateConnection()
        {
            string connectionString;
            connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Alritec_TAM.mdb;Jet OLEDB:Database Password=<DB_PASSWORD>;";
            System.Data.OleDb.OleDbConnection objConnection =
              new System.Data.OleDb.OleDbConnection(connectionString);
            // Close on a connection that has never been opened has no effect, so this call leaves
            // the new connection closed and Open below does the real work.
            objConnection.Close();
            objConnection.Open();
            return objConnection;
        }//创建连接

        /// <summary>
        /// 断开所有连接
        /// </summary>
        public static void DisponseConnection()
        {
        }

        /// <summary>
        /// 测试SQL连接
        /// </summary>
        /// <param name="constring"></param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlConnection TextDataBaseConnection(string constring)
        {
            // Tries to open a SQL Server connection from the caller's connection string and
            // returns the connection whether or not Open succeeded. A failure is swallowed, so
            // callers must check State before relying on it. CofigSqlDataSet and
            // ConfigSqlDataExecuteNonQuery use the result directly and close it when they are
            // done.
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(constring);
            try
            {
                conn.Open();
            }
            catch
            {
                return conn;
            }
            finally
            { }
            return conn;

        }

        /// <summary>
        /// 测试Access连接
        /// </summary>
        /// <param name="constring"></param>
        /// <returns></returns>
        public static System.Data.OleDb.OleDbConnection TESTConnection(string ConString)
        {
            // The OLE DB counterpart of TextDataBaseConnection: it opens the given connection
            // string and returns the connection even when Open threw. ConfigAccDataSet and
            // ConfigACCDataExecuteNonQuery build their commands on it and close it afterwards.
            System.Data.OleDb.OleDbConnection objConnection =
                new System.Data.OleDb.OleDbConnection(ConString);
            try
            {
                objConnection.Open();
            }
            catch
            {
                return objConnection;
            }
            finally
            {
            }
            return objConnection;
        }

        /// <summary>
        /// 打开Database Engine数据库连接使用新连接
        /// </summary>
        /// <returns></returns>
        public static System.Data.OleDb.OleDbConnection OdbcConnNew(string folder_db)
        {
            // Points the Jet provider at a folder rather than a single file, so each table is a
            // file inside folder_db and the folder path is quoted inside the connection string.
            // OdbcDataSet and OdbcExecuteScalar use this method and close the connection after one
            // command.
            string connectionString = "Provider=Microsoft.Jet.OleDb.4.0;Data Source='" + folder_db +
                                      "';Extended Properties=Paradox 5.x;Persist Security Info=False;Jet OLEDB:Database Password=<PARADOX_PASSWORD>";
            System.Data.OleDb.OleDbConnection objConnection = new System.Data.OleDb.OleDbConnection(connectionString);
            // A connection that was just constructed is always Closed, so this test always passes
            // and the connection is always opened before it is returned.
            if (objConnection.State == System.Data.ConnectionState.Closed)
            {
                objConnection.Open();
            }
            return objConnection;
        }

        /// <summary>
        /// 打开Database Engine数据库连接,这些用于旧版兼容，使用公用连接objconnection
        /// </summary>
        /// <returns></returns>
        public static System.Data.OleDb.OleDbConnection OdbcConn(string folder_db)
        {
            // Builds the same folder connection as OdbcConnNew and opens it in the same way.
            // Nothing in this file calls it, so it is the caller's job to close the returned
            // connection.
            string connectionString = "Provider=Microsoft.Jet.OleDb.4.0;Data Source='" + folder_db +
                                      "';Extended Properties=Paradox 5.x;Persist Security Info=False;Jet OLEDB:Database Password=<PARADOX_PASSWORD>";
            System.Data.OleDb.OleDbConnection objConnection = new System.Data.OleDb.OleDbConnection(connectionString);
            if (objConnection.State == System.Data.ConnectionState.Closed)
            {
                objConnection.Open();
            }
            return objConnection;
        }

        /// <summary>
        /// 获取本地IP地址
        /// </summary>
        public static string GetIP()
        {

            // Resolves the local host name and returns the first address in the list as text.
            // AdjustC_S compares this text with the configured server address, so the result
            // depends on which address the resolver lists first.
            IPHostEntry myHost = Dns.Resolve(Dns.GetHostName());
            IPAddress myIP = myHost.AddressList[0];
            return myIP.ToString();
        }
        /// <summary>
        /// 判断登录的数据是Server还是Custom
        /// </summary>
        /// <returns></returns>
        public static string AdjustC_S()
        {
            ArrayList DataList = GetDataAddList();
            string ip = DataList[0].ToString();
            if (ip == "." || ip == "127.0.0.1" || ip == GetIP())
            {
                return "Server";
            }
            else
            {
                return "Custom";
            }
        }

        /// <summary>
        /// 获取Database Engine中数据库的地址，端口表示
        /// </summary>
        /// <returns></returns>
        public static ArrayList GetDataAddList()
        {
            // AddList is shared and static, so it is emptied first; without this, every call would
            // append another copy of the configured values. The same list object is returned, and
            // AddDataBase later reads its first three entries as server, user and password, so
            // their order in the XML matters.
            AddList.Clear();
            string xmlpath = Application.StartupPath.ToString() + "\\Database\\DataLink.Xml";
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlpath);
            XmlNodeList ptemplates = xmldoc.DocumentElement.ChildNodes;
            // Only a child of the root named "restartapp", in any letter case, is read, and the
            // inner text of each of its child elements is appended in document order. The foreach
            // casts every node to XmlElement, so a comment or text node at either level throws
            // InvalidCastException.
            foreach (XmlElement xe in ptemplates)
            {
                if (xe.Name.ToLower() == "restartapp")
                {
                    XmlNodeList ptemplateattributes = xe.ChildNodes;
                    if (ptemplateattributes.Count > 0)
                    {
                        foreach (XmlElement pt in ptemplateattributes)
                        {
                            AddList.Add(pt.InnerText);
                        }
                    }
                }
            }
            return AddList;
        }
        //获取数据库用户名
        public static string GetName = "";
        public static string Userpwd = "";
        public static string UserName = "";
        public static string GetUserName = "";
        //数据库名，登陆名，密码    
        public static ArrayList AddList = new ArrayList();
        /// <summary>
        /// 第二步：创建数据库(Welcome.cs中进行的操作)
        /// 
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public static void AddDataBase()
        {
            // Starts cmd.exe with redirected input and sends it the command that starts the SQL
            // Server service, then "exit". The method does not wait for cmd to finish before it
            // goes on to connect.
            Process pro = new Process();
            pro.StartInfo.FileName = "cmd.exe";
            pro.StartInfo.UseShellExecute = false;
            pro.StartInfo.RedirectStandardInput = true;
            pro.StartInfo.RedirectStandardOutput = true;
            pro.StartInfo.RedirectStandardError = true;
            pro.StartInfo.CreateNoWindow = false;
            pro.Start();
            pro.StandardInput.WriteLine("net start mssqlserver");
            pro.StandardInput.WriteLine("exit");

            // Takes the server, user id and password from AddList entries 0, 1 and 2, so
            // GetDataAddList must already have filled the list with at least three entries, or the
            // indexer throws before the try block. It connects to the master database so that a
            // database can be attached there.
            string sSqlConnectionString = "server=" + AddList[0].ToString() + ";uid=" + AddList[1].ToString()
                   + ";pwd=" + AddList[2].ToString() + ";database=master;" + "max pool size=512";
            System.Data.SqlClient.SqlConnection mySqlConnection = new SqlConnection(sSqlConnectionString);
            try
            {
                mySqlConnection.Open();
                System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand();
                Command.Connection = mySqlConnection;
                // Runs the system procedure sp_attach_db with a fixed database name and the data
                // and log files in the DataBase folder under the startup path. Any failure, such
                // as the database already being attached, is only shown in a message box, and the
                // connection is disposed in every case.
                Command.CommandText = "SP_ATTACH_DB";
                Command.Parameters.Add(new SqlParameter("dbname", SqlDbType.NVarChar));
                Command.Parameters["dbname"].Value = "CarManage";
                Command.Parameters.Add(new SqlParameter("filename1", SqlDbType.NVarChar));
                Command.Parameters["filename1"].Value = Application.StartupPath + "\\DataBase\\ltsf_db_Data.MDF";
                Command.Parameters.Add(new SqlParameter("filename2", SqlDbType.NVarChar));
                Command.Parameters["filename2"].Value = Application.StartupPath + "\\DataBase\\ltsf_db_Log.LDF";
                Command.CommandType = CommandType.StoredProcedure;
                Command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                mySqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Base64位解码
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string DecodeFromBase64(string input)
        {
            //从Base64串得到字符数组
            byte[] cCh = System.Convert.FromBase64String(input);
            // Encoding.Default is the system's ANSI code page, so the same Base64 input can decode
            // to different text on machines with different regional settings. Input that is not
            // valid Base64 makes FromBase64String throw FormatException.
            string Result = System.Text.Encoding.Default.GetString(cCh); //按字节数组返回原文
            return Result;
        }

        /// <summary>
        /// 根据sql语句返回OleDbDataReader
        /// </summary>
        /// <param name="SqlString"></param>
        /// <returns></returns>
        public static System.Data.OleDb.OleDbDataReader SqlDataread(string SqlString)
        {
            // Runs the query on the shared objconnection and hands back the open reader. The
            // caller must close it, because an OLE DB connection serves only one open reader at a
            // time; DataBindCombo, comboBox_KeyUp and fuzhi all close theirs when they finish.
            System.Data.OleDb.OleDbCommand objCommand
                 = new System.Data.OleDb.OleDbCommand(SqlString, objconnection);
            System.Data.OleDb.OleDbDataReader dr = objCommand.ExecuteReader();
            return dr;

        }

        /// <summary>
        /// 数据集绑定DataGridView
        /// </summary>
        /// <param name="SqlString"></param>
        /// <param name="DataGridViewName"></param>
        /// <returns></returns>
        public static DataGridView SqlDataAptDataGridView(string SqlString, DataGridView DataGridViewName)
        {
            // Fills a new DataSet from the shared connection into a table named "com" and binds
            // the grid to it by setting DataMember to that name. The grid is returned only so
            // calls can be chained; the same control passed in is changed in place.
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.OleDb.OleDbCommand objCommand
             = new System.Data.OleDb.OleDbCommand(SqlString, objconnection);
            System.Data.OleDb.OleDbDataAdapter objAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
            objAdapter1.SelectCommand = objCommand;
            objAdapter1.Fill(ds, "com");
            DataGridViewName.DataSource = ds;
            DataGridViewName.DataMember = "com";
            return DataGridViewName;
        }

        /// <summary>
        ///绑定数据集
        /// </summary>
        /// <param name="DataSql"></param>
        /// <param name="TableName"></param>
        /// <param name="DataGridViewName"></param>
        /// <returns></returns>
        public static DataGridView SqlDataAptDataGridView(System.Data.DataSet DataSql, string TableName, DataGridView DataGridViewName)
        {
            // Binds a DataSet that already exists, and DataMember selects which table the grid
            // shows. The name must match a table in the DataSet, or the grid raises an error when
            // DataMember is set.
            DataGridViewName.DataSource = DataSql;
            
            DataGridViewName.DataMember = TableName;
            return DataGridViewName;
        }

        /// <summary>
        ///绑定数据集
        /// </summary>
        /// <param name="DataSql"></param>
        /// <param name="TableName"></param>
        /// <param name="DataGridViewName"></param>
        /// <returns></returns>
        public static DataGridView SqlDataAptDataGridView(DataView DataViewSql, string TableName, DataGridView DataGridViewName)
        {
            // A DataView is already a single list, so it is bound directly and no DataMember is
            // set; the TableName argument is not used.
            DataGridViewName.DataSource = DataViewSql;

            return DataGridViewName;
        }

        /// <summary>
        /// 根据SQL语句返回DataSet
        /// </summary>
        /// <param name="SqlString"></param>
        /// <returns></returns>
        public static System.Data.DataSet SqlDataSet(string SqlString)
        {
            // Returns an empty DataSet with no tables when the query is blank or the literal text
            // "Null", which is the marker several helpers here use for "no query". Otherwise it
            // fills table "com" through the shared connection. Callers that index Tables[0] must
            // first check for the empty case.
            System.Data.DataSet ds = new System.Data.DataSet();
            if (SqlString != "Null" && SqlString != "")
            {
                System.Data.OleDb.OleDbCommand objCommand
                     = new System.Data.OleDb.OleDbCommand(SqlString, objconnection);
                System.Data.OleDb.OleDbDataAdapter objAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
                objAdapter1.SelectCommand = objCommand;
                objAdapter1.Fill(ds, "com");
                return ds;
            }
            else
                return ds;
        }

        /// <summary>
        /// 从远程存储定义的信息中取值
        /// </summary>
        /// <param name="SqlString"></param>
        /// <returns></returns>
        public static System.Data.DataSet CofigSqlDataSet(string SqlString, string sqlconnect)
        {
            // Opens a separate SQL Server connection from the given connection string through
            // TextDataBaseConnection, fills table "com", and closes that connection. The shared
            // connection is not touched, so it can query a remote configuration store. As in
            // SqlDataSet, blank or "Null" input returns an empty DataSet.
            System.Data.DataSet ds = new System.Data.DataSet();
            if (SqlString != "Null" && SqlString != "")
            {
                System.Data.SqlClient.SqlCommand objCommand
                     = new System.Data.SqlClient.SqlCommand(SqlString, Function.TextDataBaseConnection(sqlconnect));
                System.Data.SqlClient.SqlDataAdapter objAdapter1 = new System.Data.SqlClient.SqlDataAdapter();
                objAdapter1.SelectCommand = objCommand;
                objAdapter1.Fill(ds, "com");
                objCommand.Connection.Close();
                return ds;
            }
            else
                return ds;
        }

        /// <summary>
        /// 从远程存储定义的信息中取值
        /// </summary>
        /// <param name="SqlString"></param>
        /// <returns></returns>
        public static System.Data.DataSet ConfigAccDataSet(string SqlString, string sqlconnect)
        {
            // Runs the same fill-and-close flow as CofigSqlDataSet, but against an OLE DB
            // connection string through TESTConnection.
            System.Data.DataSet ds = new System.Data.DataSet();
            if (SqlString != "Null" && SqlString != "")
            {
                System.Data.OleDb.OleDbCommand objCommand
                     = new System.Data.OleDb.OleDbCommand(SqlString, Function.TESTConnection(sqlconnect));
                System.Data.OleDb.OleDbDataAdapter objAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
                objAdapter1.SelectCommand = objCommand;
                objAdapter1.Fill(ds, "com");
                objCommand.Connection.Close();
                return ds;
            }
            else
                return ds;
        }

        /// <summary>
        /// 根据查询语句和数据库文件名来作查询
        /// </summary>
        /// <param name="SqlString"></param>
        /// <param name="folder_db"></param>
        /// <returns></returns>
        public static System.Data.DataSet OdbcDataSet(string SqlString, string folder_db)
        {
            // Unlike SqlDataSet, a blank or "Null" query returns null here rather than an empty
            // DataSet. For a real query the folder connection is opened, stored in
            // objconnectionNew, used to fill table "com" and closed, so the returned data stays
            // usable after the connection is gone.
            System.Data.DataSet myDataSet = null;
            if (SqlString != "Null" && SqlString != "")
            {
                objconnectionNew = OdbcConnNew(folder_db);
                System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(SqlString, objconnectionNew);
                System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter(command);
                myDataSet = new DataSet();
                myDataSet.Dispose();
                dataAdapter.Fill(myDataSet, "com");
                objconnectionNew.Close();
                return myDataSet;
            }
            else
                return myDataSet;
        }

        /// <summary>
        /// 根据查询语句和数据库文件名来作查询返回.dbf第第一排第一列的值
        /// </summary>
        /// <param name="SqlString"></param>
        /// <param name="folder_db"></param>
        /// <returns></returns>
        public static object OdbcExecuteScalar(string SqlString, string folder_db)
        {
            // Returns the first column of the first row, after opening and closing a folder
            // connection around the command. A blank or "Null" query returns an empty string.
            // ExecuteScalar returns null when there are no rows and DBNull for a null value, so
            // callers pass the result through isnullTostring or isnullreturnint.
            object objResult = "";
            if (SqlString != "Null" && SqlString != "")
            {
                objconnectionNew = OdbcConnNew(folder_db);
                System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(SqlString, objconnectionNew);
                objResult = command.ExecuteScalar();
                objconnectionNew.Close();
            }
            return objResult;
        }

        /// <summary>
        /// 远程设置数据库的语句执行方式
        /// </summary>
        /// <param name="SqlString"></param>
        /// <returns></returns>
        public static string ConfigSqlDataExecuteNonQuery(string SqlString, string sqlconnect)
        {
            // Runs a non-query on a connection opened from the given SQL Server connection string
            // and closes it afterwards. It always returns an empty string, and any SQL error is
            // thrown to the caller.
            string a = "";
            System.Data.SqlClient.SqlCommand objCommand
               = new System.Data.SqlClient.SqlCommand(SqlString, Function.TextDataBaseConnection(sqlconnect));
            objCommand.ExecuteNonQuery();
            objCommand.Connection.Close();
            return a;

        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="SqlString"></param>
        /// <returns></returns>
        public static string ConfigACCDataExecuteNonQuery(string SqlString, string sqlconnect)
        {
            // Runs the same non-query flow through TESTConnection for an OLE DB connection string,
            // and likewise always returns an empty string.
            string a = "";
            System.Data.OleDb.OleDbCommand objCommand
               = new OleDbCommand(SqlString, Function.TESTConnection(sqlconnect));
            objCommand.ExecuteNonQuery();
            objCommand.Connection.Close();
            return a;

        }

        /// <summary>
        /// 根据SQL语句返回OleDbDataReader
        /// </summary>
        /// <param name="SqlString"></param>
        /// <returns></returns>
        public static System.Data.OleDb.OleDbDataReader GetDataTable(string SqlWhere)
        {
            // Returns an open reader on the shared connection, or null when the query is blank or
            // "Null". DataBindCombo with five arguments calls Read on the result straight away, so
            // it must be given a real query.
            System.Data.OleDb.OleDbDataReader myReader = null;
            if (SqlWhere != "Null" && SqlWhere != "")
            {
                System.Data.OleDb.OleDbCommand command
                    = new System.Data.OleDb.OleDbCommand(SqlWhere, objconnection);
                myReader = command.ExecuteReader();
                return myReader;
            }
            else
                return myReader;
        }

        /// <summary>
        /// 执行SQL语句(INSERT、DELETE、UPDATE语句)
        /// </summary>
        /// <param name="SqlString"></param>
        /// <returns></returns>
        public static string Dataexecute(string sqlstring)
        {
            // Despite its name, this runs the statement through ExecuteScalar, so for a SELECT it
            // returns the first cell as text. comboBox_KeyUp uses it to fetch a count such as "0".
            // Convert.ToString turns a null or DBNull result into an empty string, and on error a
            // message box is shown and the empty string is returned.
            string a = "";
            try
            {
                System.Data.OleDb.OleDbCommand objCommand
                     = new System.Data.OleDb.OleDbCommand(sqlstring, objconnection);
                a = Convert.ToString(objCommand.ExecuteScalar());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("更新数据失败，失败原因：" + ex.Message.ToString(), "提示信息", System.Windows.Forms.MessageBoxButtons.OK);
            }
            return a;
        }

        public static string DataExecuteNonQuery(string SqlString)
        {

            // Runs an INSERT, UPDATE or DELETE on the shared connection. Unlike Dataexecute it
            // does not catch errors, and the returned string is always empty.
            string a = "";
            System.Data.OleDb.OleDbCommand objCommand
                 = new System.Data.OleDb.OleDbCommand(SqlString, objconnection);
            objCommand.ExecuteNonQuery();
            return a;
        }

        /// <summary>
        /// 取消显示的DataGridView列数
        /// </summary>
        /// <param name="DataGridViewName"></param>
        /// <param name="ColumnsCount"></param>
        public static void DataGridViewColumnsDel(DataGridView DataGridViewName, int ColumnsCount, int FristCountValue)
        {
            // Every RemoveAt uses the same index, because removing a column moves the next one
            // into that position. For example, FristCountValue 2 and ColumnsCount 5 run three
            // removals and drop the columns that were at positions 2, 3 and 4. If ColumnsCount is
            // larger than the grid's column count, the index runs out and RemoveAt throws.
            for (int i = FristCountValue; i < ColumnsCount; i++)
            {
                DataGridViewName.Columns.RemoveAt(FristCountValue);
            }
        }
        /// <summary>
        /// 打开打印预览的指定路径
        /// </summary>
        /// <param name="FilePath"></param>
        public static void GetOutPre(string FilePath)
        {
            // Process.Start with a file path opens the file in the application registered for its
            // type, for example a viewer for a report file, and does not wait for it to close.
            System.Diagnostics.Process.Start(FilePath);
        }

        /// <summary>
        /// 获取可运行状态
        /// </summary>
        /// <param name="ExeName"></param>
        /// <returns></returns>
        public static bool GetRunStyle(string ExeName)
        {
            // The name is matched without the ".exe" extension; any running process with that
            // name, in any session visible to this process, makes the result true.
            if (System.Diagnostics.Process.GetProcessesByName(ExeName).Length > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据中文返回拼音简码
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public static string GetChineseSpell(string strText)
        {
            // Builds the result one character at a time through getSpell, so single-byte
            // characters pass through unchanged, multi-byte characters become one capital letter,
            // and multi-byte characters outside every range become "*".
            int len = strText.Length;
            string myStr = "";
            for (int i = 0; i < len; i++)
            {
                myStr += getSpell(strText.Substring(i, 1));
            }
            return myStr;
        }
        /// <summary>
        /// 获取拼音简码
        /// </summary>
        /// <param name="cnChar"></param>
        /// <returns></returns>
        public static string getSpell(string cnChar)
        {
            // Encodes the character with the system ANSI code page; only a character that takes
            // two or more bytes there is looked up, and anything else is returned as it came in.
            byte[] arrCN = Encoding.Default.GetBytes(cnChar);
            if (arrCN.Length > 1)
            {
                int area = (short)arrCN[0];
                int pos = (short)arrCN[1];
                // Joins the first two bytes into one number with the lead byte as the high part;
                // for example, bytes 0xB0 and 0xA1 give (0xB0 << 8) + 0xA1.
                int code = (area << 8) + pos;
                int[] areacode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481 };
                // Finds the range [areacode[i], areacode[i+1]) that holds the code and returns the
                // letter 65 + i, so range 0 gives "A" and range 2 gives "C". The last range ends
                // at the fixed bound 55290. Where two neighbouring table entries are equal, that
                // range is empty and its letter can never be returned.
                for (int i = 0; i < 26; i++)
                {
                    int max = 55290;
                    if (i != 25) max = areacode[i + 1];
                    if (areacode[i] <= code && code < max)
                    {
                        return Encoding.Default.GetString(new byte[] { (byte)(65 + i) });
                    }
                }
                // A multi-byte character whose code is below the first entry or at or above the
                // final bound falls through every range and is marked "*".
                return "*";
            }
            else return cnChar;
        }


        /// <summary>
        /// 按节点的选中状态设置其子节点
        /// </summary>
        /// <param name="SelectNode"></param>
        public static void SelectSubNodes(TreeNode SelectNode)
        {
            // Expands the node and copies its checked state to its direct children only;
            // grandchildren are not changed, unlike CheckAllChildNodes, which recurses.
            SelectNode.Expand();
            if (SelectNode.Checked == true)
            {
                for (int i = 0; i < SelectNode.Nodes.Count; i++)
                {
                    SelectNode.Nodes[i].Checked = true;
                }
            }
            else if (SelectNode.Checked == false)
            {
                for (int i = 0; i < SelectNode.Nodes.Count; i++)
                {
                    SelectNode.Nodes[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// 填充Listview空间
        /// </summary>
        /// <param name="SubItemName"></param>
        /// <param name="DetirlItem"></param>
        /// <param name="ImageIndex"></param>
        public static void SetSubItem(string SubItemName, ListView DetirlItem, int ImageIndex)
        {

            // Queries through a new connection from CreateConnection rather than the shared one,
            // and closes it at the end. The name is passed through EscapeSqlValue so that a quote
            // in it cannot end the string literal.
            int n = 0;
            DetirlItem.Items.Clear();
            System.Data.OleDb.OleDbCommand objCommand0 = new System.Data.OleDb.OleDbCommand("select fcdjb,fcdmc from t_cdxb where " +
                "fcdsyjb='" + EscapeSqlValue(SubItemName) + "'", Function.CreateConnection());
            System.Data.OleDb.OleDbDataReader dr = objCommand0.ExecuteReader();
            while (dr.Read())
            {
                // The list is cleared first, so the item added for row n sits at index n and the
                // counter can address it. Column 1 becomes the item text and column 0, read as an
                // integer, becomes its first sub-item; GetInt32 throws if that column is not a
                // 32-bit integer.
                DetirlItem.Items.Add(dr.GetString(1).Trim(), ImageIndex);
                DetirlItem.Items[n].SubItems.Add(dr.GetInt32(0).ToString());
                n++;
            }
            dr.Close();
            objCommand0.Connection.Close();
        }

        /// <summary>
        /// 输入密码与确认密码相
        /// </summary>
        /// <param name="FristBox"></param>
        /// <param name="SecondBox"></param>
        /// <param name="User"></param>
        public static string CheckInputValue(System.Windows.Forms.TextBox FristBox, System.Windows.Forms.TextBox SecondBox, string Operate)
        {

            // Returns one of three strings rather than a bool: "是" when both trimmed texts are
            // non-empty and equal, "否" when they differ, and a "password cannot be empty" message
            // when either box is blank. Callers must compare against these exact strings.
            string OperateValue = "否";

            if (FristBox.Text.Trim() != "" && SecondBox.Text.Trim() != "")
            {
                if (FristBox.Text.Trim() == SecondBox.Text.Trim())
                {
                    OperateValue = "是";
                    return OperateValue;
                }
                else
                {
                    OperateValue = "否";
                    return OperateValue;
                }
            }
            else
            {
                OperateValue = "密码不能为空";
                return OperateValue;

            }
        }

        /// <summary>
        /// 文本框非空检测
        /// </summary>
        /// <param name="InputBox"></param>
        /// <param name="InputText"></param>
        public static void CheckInputNull(TextBox InputBox, string InputText)
        {
            // Only shows an error when the trimmed text is empty; it returns nothing, so the
            // caller cannot tell from the call whether the box was blank.
            if (InputBox.Text.Trim() == "")
            {

                MessageBox.Show(InputText + "不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 用于实现对子树操作的统一化
        /// </summary>
        public static void CheckControl(TreeViewEventArgs e)
        {
            // Setting Checked in code raises AfterCheck again with TreeViewAction.Unknown, so
            // skipping that action keeps the parent and child updates below from re-entering this
            // method for every node they touch. The parent chain is updated first, then the whole
            // subtree is set to the clicked node's state.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node != null)
                {
                    CheckParentNode(e.Node, e.Node.Checked);//对父节点进行操作
                }
                //对子结点进行操作
                if (e.Node.Nodes.Count > 0)
                {

                    CheckAllChildNodes(e.Node, e.Node.Checked);
                }
            }
        }

        /// <summary>
        /// Walks the subtree depth first and gives every descendant, not only direct children, the
        /// same checked state.
        /// </summary>
        private static void CheckAllChildNodes(TreeNode pn, bool IsChecked)
        {
            foreach (TreeNode tn in pn.Nodes)
            {
                tn.Checked = IsChecked;
                if (tn.Nodes.Count > 0)
                {
                    CheckAllChildNodes(tn, IsChecked);
                }
            }
        }
        /// <summary>
        /// A parent becomes checked only when all of its children are checked, and the rule is
        /// applied again from each parent up to the root. For example, with two children of which
        /// one is unchecked, the parent and every ancestor above it end up unchecked.
        /// </summary>
        private static void CheckParentNode(TreeNode curNode, bool IsChecked)
        {
            Boolean IsAllChild = true;

            if (curNode.Parent != null)
            {
                foreach (TreeNode ptn in curNode.Parent.Nodes)
                {
                    if (ptn.Checked == false)
                    {
                        IsAllChild = false;
                        break;
                    }
                }

                if (IsAllChild)
                {
                    curNode.Parent.Checked = true;
                    CheckParentNode(curNode.Parent, true);
                }
                else
                {
                    curNode.Parent.Checked = false;
                    CheckParentNode(curNode.Parent, false);
                }
            }

        }//如果节点都是选中状态则父节点也选中
        /// <summary>
        /// 根据输入名生成form1中文名称项，支持模式加载和非模式加载
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="ShowStyle"></param>
        public static void CreateForm(string strName, string FormText, int ShowStyle)
        {

            // Type.GetType with a plain name looks only in the calling assembly and the core
            // library, so strName must be the name of a form class in the TelroRia namespace of
            // this assembly. If no such type exists, nothing is shown.
            Type winType = Type.GetType("TelroRia." + strName);

            if (winType != null)
            {
                System.Windows.Forms.Form form = new System.Windows.Forms.Form();
                form = (System.Windows.Forms.Form)System.Reflection.Assembly.GetAssembly(winType).CreateInstance(winType.FullName);

                // Both values of ShowStyle lead to the same branch: the caption is set and the
                // form is shown modally.
                if (ShowStyle == 0)
                {
                    form.Text = FormText;
                    form.ShowDialog();
                }
                else
                {
                    form.Text = FormText;
                    form.ShowDialog();
                }
            }

        }

        /// <summary>
        /// 检测IsNumeric
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNumeric(string str)
        {
            // Checks each character on its own, not the overall format: only '-', '.' and the
            // digits 0 to 9 are accepted, so "12.5" and "-3" pass, but so do "1.2.3" and "--".
            // Non-ASCII characters become '?' in the ASCII encoding and are rejected.
            if (str == null || str.Length == 0)    //验证这个参数是否为空
                return false;                           //是，就返回False
            ASCIIEncoding ascii = new ASCIIEncoding();//new ASCIIEncoding 的实例
            byte[] bytestr = ascii.GetBytes(str);         //把string类型的参数保存到数组里
            foreach (byte c in bytestr)                   //遍历这个数组里的内容
            {
                // 45 to 57 are the ASCII codes '-' to '9', and 47 is '/', which sits inside that
                // span and is excluded.
                if (c < 45 || c > 57 || c == 47)                          //判断是否为数字
                {
                    return false;                              //不是，就返回False
                }
            }
            return true;                                        //是，就返回True
        }

        /// <summary>
        /// 检测IsDateTime
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsDateTime(string value)
        {
            try
            {
                // Convert.ToDateTime uses the current culture's date format, so the same text can
                // pass on one machine and fail on another. A null string converts to
                // DateTime.MinValue without throwing, so null counts as a valid date here.
                DateTime newDateTime = Convert.ToDateTime(value);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 获取TICKET ID定单号码
        /// </summary>
        /// <param name="TypeID"></param>
        /// <returns></returns>
        public static string GetID(string TypeID)
        {
            // Calls the stored procedure through a new connection from CreateConnection, passing
            // the type code and receiving the generated number in an output parameter.
            System.Data.OleDb.OleDbCommand objAddcommand
                                     = new System.Data.OleDb.OleDbCommand("ht_update_t_ywdjb_f", Function.CreateConnection());
            objAddcommand.CommandType = System.Data.CommandType.StoredProcedure;
            objAddcommand.Parameters.Add("@TypeID", OleDbType.VarChar, 50).Value = TypeID;
            objAddcommand.Parameters.Add("@Fdjzdh_2", OleDbType.VarChar, 50).Direction = ParameterDirection.Output;
            objAddcommand.ExecuteNonQuery();
            objAddcommand.Connection.Close();
            // The output value stays on the parameter object after the connection is closed, so
            // reading it at this point still works.
            string FdjzdhValue = objAddcommand.Parameters["@Fdjzdh_2"].Value.ToString();
            return FdjzdhValue;

        }

        /// <summary>
        /// 检测保存条件
        /// </summary>
        /// <param name="ListViewName"></param>
        /// <param name="ArrayListName"></param>
        /// <returns></returns>
        public static bool IfSave(ListView ListViewName, ArrayList ArrayListName)
        {
            try
            {

                // ArrayListName holds the keys of ListView items; the save is allowed only if each
                // named item's second column is non-empty. The first empty one shows a warning and
                // stops the check.
                for (int i = 0; i < ArrayListName.Count; i++)
                {

                    // The string indexer looks items up by their Name key and returns null for an
                    // unknown key; the null reference that follows is caught below, shown as an
                    // error, and counted as "cannot save".
                    if (ListViewName.Items[ArrayListName[i].ToString()].SubItems[1].Text == "")
                    {
                        MessageBox.Show("请输入必填内容！", "保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("操作发生错误,错误描述:" + e.Message.ToString());
                return false;
            }
            finally
            {
            }
        }

        //DataGridView定位单元格得到坐标
        public static int GetCellYPostion(DataGridView DatagridviewPostion)
        {
            // Returns a y-offset just below the last visible row counted from the first displayed
            // row: the header height if the header is shown, plus height and divider of each
            // visible row from there to the end. Rows scrolled above the view are left out, so the
            // result is relative to the visible area.
            int cellYPostion = 0;
            if (DatagridviewPostion.ColumnHeadersVisible)
                cellYPostion += DatagridviewPostion.ColumnHeadersHeight;
            for (int i = DatagridviewPostion.FirstDisplayedScrollingRowIndex;
               i < DatagridviewPostion.Rows.Count; i++)
            {
                if (DatagridviewPostion.Rows[i].Visible)
                    cellYPostion += DatagridviewPostion.Rows[i].Height +
                      DatagridviewPostion.Rows[i].DividerHeight;
            }
            return cellYPostion;
        }

        //DataGridView定位单元格得到坐标
        public static int GetCellXPostion(DataGridView DatagridviewPostion)
        {
            // Adds the row header width and the width plus divider of every visible column, which
            // gives the right edge of the last column.
            int ColumnPostion = 0;
            if (DatagridviewPostion.RowHeadersVisible) ColumnPostion += DatagridviewPostion.RowHeadersWidth;
            for (int i = 0; i < DatagridviewPostion.Columns.Count; i++)
            {
                if (DatagridviewPostion.Columns[i].Visible) ColumnPostion +=
                  DatagridviewPostion.Columns[i].Width + DatagridviewPostion.Columns[i].DividerWidth;
            }
            // Subtracting the part of the first displayed column that is scrolled out of view
            // makes the offset relative to the visible area, matching the y-offset computed above.
            ColumnPostion -= DatagridviewPostion.FirstDisplayedScrollingColumnHiddenWidth;
            return ColumnPostion;
        }

        //计算字符串里的字符数量
        public static int CharCount(string ParentStr, string Substr)
        {
            int sum = 0;
            // Compares one character at a time with Substr, so a Substr longer than one character
            // never matches and the result is 0.
            for (int n = 0; n < Convert.ToInt32(ParentStr.Length.ToString().Trim()); n++)
            {
                if (ParentStr.Substring(n, 1) == Substr)
                {
                    sum++;
                }
            }
            return sum;
        }
        /// <summary>
        /// 根据输入找ListView中的位置
        /// </summary>
        /// <param name="listviewname"></param>
        /// <param name="charname"></param>
        /// <returns></returns>
        public static int GetCharPostion(ListView listviewname, string charname)
        {
            // Item names are lowercased before the comparison but charname is not, so charname
            // must already be lowercase to match. Returns the index of the first match, -2 if its
            // second column text is null, and -3 if no item matches; the item must have at least
            // two columns.
            for (int n = 0; n < listviewname.Items.Count; n++)
            {
                if (listviewname.Items[n].Name != null && listviewname.Items[n].Name.ToLower() == charname)
                {
                    if (listviewname.Items[n].SubItems[1].Text != null)
                        return n;
                    else
                        return -2;
                }
            }
            return -3;
        }
        /// <summary>
        /// 检查子节点数量
        /// </summary>
        /// <param name="TreeNodeName"></param>
        /// <returns></returns>
        public static int CheckSubCount(TreeNode TreeNodeName)
        {
            return 1;
        }

        /// <summary>
        /// 绑定ComboBox
        /// </summary>
        /// <param name="sqlstring"></param>
        /// <param name="ComboBoxName"></param>
        public static void DataBindCombo(string sqlstring, ComboBox ComboBoxName)
        {
            // Each item becomes "column0|column1", the form GetSplitString and Strjq take apart
            // later. GetString requires both columns to be text, so a number or null in either
            // column throws.
            OleDbDataReader dr = Function.SqlDataread(sqlstring);
            while (dr.Read())
            {
                ComboBoxName.Items.Add(dr.GetString(0) + "|" + dr.GetString(1));
            }
            dr.Close();
        }

        /// <summary>
        /// 获取输入字符串关键字"|"前的值//style为0查询后的字符,为1查询前的字符（以|开始）
        /// </summary>
        /// <param name="InputText"></param>
        /// <returns></returns>
        public static string GetSplitString(string InputText, int style)
        {
            // Style 0 returns the part after the first '|' and any other style returns the part
            // before it; for example, "Smith|42" gives "42" with style 0 and "Smith" with style 1.
            // An input that is blank after trimming returns an empty string.
            int i = 0; int k = 0;
            int n = InputText.Length;
            if (InputText.Trim().Length == 0)
                return "";
            else
            {
                string a;
                if (style == 0)
                {
                    if (n != 0)
                    {
                        // The loop stops only when a '|' is found, so the input must contain one;
                        // without it k runs past the end and Substring throws.
                        while (i == 0)
                        {
                            if (InputText.Substring(k, 1) == "|")
                            { i = k + 1; }
                            k = k + 1;
                        }
                    }
                    a = InputText.Substring(i, n - i);
                    return a;
                }
                else
                {
                    if (n != 0)
                    {
                        while (i == 0)
                        {
                            if (InputText.Substring(k, 1) == "|")
                            { i = k + 1; }
                            k = k + 1;
                        }
                    }
                    // i is one past the bar, so i - 1 is the length of the text before it.
                    a = InputText.Substring(0, i - 1);
                    return a;
                }
            }
        }

        /// <summary>
        /// 返回输入中关键字And后的值
        /// </summary>
        /// <param name="OldStr"></param>
        /// <returns></returns>
        public static int GetNewChar(string OldStr, string NewStr, int GetLen)
        {
            // Returns the first index where the GetLen characters starting there equal NewStr, or
            // -1. GetLen should equal NewStr.Length, or no match is possible. For example, OldStr
            // "a and b", NewStr "and" and GetLen 3 return 2. A blank OldStr or NewStr returns -1
            // at once.
            if (OldStr.Trim().Length != 0 && NewStr.Trim().Length != 0)
            {
                for (int i = 0; i <= OldStr.Length - GetLen; i++)
                {
                    if (OldStr.Substring(i, GetLen) == NewStr)
                    {
                        return i;
                    }

                }
            }
            return -1;
        }

        /// <summary>
        /// 输入时间类型，防止输入非法字符
        /// </summary>
        /// <param name="timetype"></param>
        /// <returns></returns>
        public static bool CheckType(string InputString)
        {
            // Accepts only four lengths: 2 is two digits, 5 is "dd.dd", 8 is "dd.dd.dd", and 13 is
            // "dd.dd.dd.dddd". The dots must sit at positions 2, 5 and 8. Each digit group goes
            // through IsNumeric, which also lets '-' and '.' through, so the groups are checked
            // for allowed characters, not for being pure digits.
            if (InputString.Length == 2 || InputString.Length == 5 ||
                InputString.Length == 8 || InputString.Length == 13)
            {
                switch (InputString.Length)
                {
                    case 2:
                        if (IsNumeric(InputString) == true)
                            return true;
                        else
                            return false;
                    case 5:
                        // Example: "12.30" has a dot at position 2 and "12" and "30" on either
                        // side, so it is accepted; "12:30" fails the dot test.
                        if (InputString.Substring(2, 1) != "." || (IsNumeric(InputString.Substring(0, 2)) == false)
                           || IsNumeric(InputString.Substring(3, 2)) == false)
                            return false;
                        else
                            return true;
                    case 8:
                        if (InputString.Substring(2, 1) != "." || InputString.Substring(5, 1) != "."
                           || IsNumeric(InputString.Substring(0, 2)) == false || IsNumeric(InputString.Substring(3, 2)) == false || IsNumeric(InputString.Substring(6, 2)) == false)
                            return false;
                        else
                            return true;
                    case 13:
                        // The final group is four characters long, from position 9 to 12.
                        if (InputString.Substring(2, 1) != "." || InputString.Substring(5, 1) != "."
                            || InputString.Substring(8, 1) != "."
                            || IsNumeric(InputString.Substring(0, 2)) == false || IsNumeric(InputString.Substring(3, 2)) == false || IsNumeric(InputString.Substring(6, 2)) == false
                            || IsNumeric(InputString.Substring(9, 4)) == false)
                            return false;
                        else
                            return true;
                    default: return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// 输入时间类型，返回是|后的字符
        /// </summary>
        /// <param name="timetype"></param>
        /// <returns></returns>
        public static string Strjq(string str)
        {
            // Does the same as GetSplitString with style 0: it returns everything after the first
            // '|', so "name|id" gives "id". The input must contain a '|'. An empty string skips
            // the scan and returns an empty string.
            int i = 0; int k = 0;
            int n = str.Length;
            string strvalue = "";
            if (n != 0)
            {
                while (i == 0)
                {
                    if (str.Substring(k, 1) == "|") { i = k + 1; }
                    k = k + 1;
                }
            }
            strvalue = str.Substring(i, n - i);
            return strvalue;
        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps a value inside one SQL string literal; for example,
            // O'Brien becomes O''Brien. Only values are passed through here: table and field names
            // are added to the SQL unchanged.
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 校验日期字符串，确认其可解析为日期后原样返回
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string CheckDateValue(string value)
        {
            // Convert.ToDateTime throws FormatException for text that is not a date in the current
            // culture. The original text, not a reformatted date, is what gets put into the query.
            Convert.ToDateTime(value);
            return value;
        }

        //搜索职员

        public static void comboBox_KeyUp(Control aa, Control bb, KeyEventArgs e)
        {
            try
            {

                // 13 is the key value of Enter, so the search runs only when the user presses
                // Enter in the combo box. aa must be a ComboBox and bb a TextBox, or the casts
                // below throw and the error is shown in a message box.
                if (e.KeyValue.ToString() == "13")
                {
                    if (((ComboBox)aa).Text != "" && ((ComboBox)aa).Text != null)
                    {
                        char a = System.Convert.ToChar(((ComboBox)aa).Text.Substring(0, 1));
                        int c = a;

                        // The search runs only when the text starts with an ASCII letter (A to Z
                        // or a to z), because it matches against the fpy column, which is searched
                        // with letter codes; other input is left alone.
                        if ((c >= 65 && c <= 90) || (c >= 97 && c <= 122))
                        {
                            string ygxm = EscapeSqlValue(((ComboBox)aa).Text);
                            // First counts the matches; the literal "0" from Dataexecute means no
                            // employee matched, which leads to the prompt below and clears the
                            // text.
                            string sqlstringcount = Function.Dataexecute("select count(*) from t_ygb where fpy like '%" + ygxm + "%'");
                            if (sqlstringcount != "0")
                            {
                                ((ComboBox)aa).Items.Clear();
                                OleDbDataReader dr = Function.SqlDataread("select fygxm,(select fbmmc from T_bmb where fbmdm=t_ygb.fbmid) as fbmmc,fygid,fbmid from t_ygb where fpy like '%" + ygxm + "%'");
                                // Each match is added as "name|id", and the combo text and the
                                // text box are overwritten on every row, so after the loop they
                                // show the last matching employee and "department name|department
                                // id".
                                while (dr.Read())
                                {
                                    ((ComboBox)aa).Items.Add(dr.GetString(0) + "|" + dr.GetString(2));
                                    ((ComboBox)aa).Text = dr.GetString(0) + "|" + dr.GetString(2);
                                    ((TextBox)bb).Text = dr.GetString(1) + "|" + dr.GetString(3);
                                }
                                dr.Close();
                                // With exactly one match the selection is already final; otherwise
                                // the list drops open so the user can pick an entry.
                                if (((ComboBox)aa).Items.Count != 1)
                                {
                                    ((ComboBox)aa).DroppedDown = true;
                                    ((ComboBox)aa).Cursor = Cursors.Hand;
                               }

                            }
                            else
                            {
                                MessageBox.Show("请输入简拼!");
                                ((ComboBox)aa).Text = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            { }
        }
        public static void fuzhi(Control aa, Control bb)
        {
            // Needs a selected item in the "name|id" form made by comboBox_KeyUp; Strjq takes the
            // id after the bar, and the employee's "department name|department id" is written into
            // the text box.
            string item = ((ComboBox)aa).SelectedItem.ToString();
            string employeeId = Strjq(item);
            OleDbDataReader dr1 = Function.SqlDataread("select fygxm,(select fbmmc from T_bmb where fbmdm=t_ygb.fbmid) as fbmmc,fygid,fbmid from t_ygb where fygid= '" + EscapeSqlValue(employeeId) + "'");
            while (dr1.Read())
            {
                ((TextBox)bb).Text = dr1.GetString(1) + "|" + dr1.GetString(3);
            }
            dr1.Close();
        }

        /// <summary>
        /// 将显示的NULL变为0
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string strnull(string str)
        {
            // Both null and empty become "0"; any other text, including whitespace, is returned
            // unchanged.
            string xz = "";
            if (str == null || str == "")
            {
                xz = "0";
            }
            else
            {
                xz = str;
            }
            return xz;
        }

        /// <summary>
        /// 比较时间
        /// </summary>
        /// <param name="DateTime1"></param>
        /// <param name="DateTime2"></param>
        /// <returns></returns>
        public static string DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            string dateDiff = null;
            // Subtracts the tick counts and takes the absolute value, so the order of the
            // arguments does not matter; only whole days count. For example, 36 hours apart
            // returns "1".
            TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
            TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
            TimeSpan ts = ts1.Subtract(ts2).Duration();
            dateDiff = ts.Days.ToString();
            return dateDiff;
        }

        /// <summary>
        /// DataGrid导出EXCEL和TXT
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="FileHeaderText"></param>
        public static void ExFilePragramer(DataSet ds, string FileHeaderText)
        {
            try
            {
                SaveFileDialog sdi = new SaveFileDialog();
                // The .xls filter only sets the file extension; the content written below is
                // tab-separated text, which spreadsheet programs open as columns.
                sdi.Filter = "Excel文档|*.xls|所有文件|*.*";
                if (sdi.ShowDialog() == DialogResult.OK)
                {
                    string excelFilePath = sdi.FileName.ToString();
                    DataTable dt = ds.Tables[0];
                    FileStream stream;
                    StreamWriter writer;
                    string head = "";
                    stream = new FileStream(excelFilePath, FileMode.Create, FileAccess.Write);
                    // Encoding.Unicode writes UTF-16 with a byte order mark, so the spreadsheet
                    // program can read Chinese column names and values correctly.
                    writer = new StreamWriter(stream, System.Text.Encoding.Unicode);
                    writer.WriteLine(FileHeaderText);
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Convert.ToChar(9) is the tab character. Every field, including the last
                        // in a line, is followed by a tab, so each line ends with an empty
                        // trailing field.
                        head = head + dt.Columns[i].ColumnName.ToString() + Convert.ToChar(9);
                    }
                    writer.WriteLine(head);
                    head = "";
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            head = head + dt.Rows[j][k].ToString() + Convert.ToChar(9);
                        }
                        writer.WriteLine(head);
                        head = "";
                    }
                    writer.Close();
                    stream.Close();
                    MessageBox.Show(FileHeaderText + "数据导出成功", "数据导出", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出过程发生错误,错误描述:" + ex.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
            }
        }

        /// <summary>
        /// DataGrid导出EXCEL和TXT(ds有标题)
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="FileHeaderText"></param>
        public static void ExFilePragramerDataGrid(DataGridView DataGridViewName, string FileHeaderText, string FileHeaderText1)
        {
            try
            {
                SaveFileDialog sdi = new SaveFileDialog();
                sdi.Filter = "Excel文档|*.xls|所有文件|*.*";
                if (sdi.ShowDialog() == DialogResult.OK)
                {
                    string excelFilePath = sdi.FileName.ToString();
                    DataGridView dg = DataGridViewName;
                    FileStream stream;
                    StreamWriter writer;
                    string head = "";
                    stream = new FileStream(excelFilePath, FileMode.Create, FileAccess.Write);
                    writer = new StreamWriter(stream, System.Text.Encoding.Unicode);
                    // This version writes two caption lines before the column headers, and the
                    // headers are the grid's HeaderText rather than the data column names.
                    writer.WriteLine(FileHeaderText);
                    writer.WriteLine(FileHeaderText1);
                    for (int i = 0; i < dg.Columns.Count; i++)
                    {
                        head = head + dg.Columns[i].HeaderText + Convert.ToChar(9);
                    }
                    writer.WriteLine(head);
                    head = "";
                    for (int j = 0; j < dg.Rows.Count; j++)
                    {
                        for (int k = 0; k < dg.Columns.Count; k++)
                        {
                            // Every cell must hold a value: a null Value throws on ToString, and
                            // the catch below ends the export with an error message after the file
                            // has already been created.
                            head = head + dg[k, j].Value.ToString() + Convert.ToChar(9);
                        }
                        writer.WriteLine(head);
                        head = "";
                    }
                    writer.Close();
                    stream.Close();
                    MessageBox.Show(FileHeaderText + "数据导出成功", "数据导出", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出过程发生错误,错误描述:" + ex.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
            }
        }

        /// <summary>
        /// DataGrid导出EXCEL和TXT
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="FileHeaderText"></param>
        public static void ExFilePragramerDataGrid1(DataGridView DataGridViewName, string FileHeaderText)
        {
            try
            {
                SaveFileDialog sdi = new SaveFileDialog();
                sdi.Filter = "Excel文档|*.xls|所有文件|*.*";
                if (sdi.ShowDialog() == DialogResult.OK)
                {
                    string excelFilePath = sdi.FileName.ToString();
                    DataGridView dg = DataGridViewName;
                    FileStream stream;
                    StreamWriter writer;
                    string head = "";
                    stream = new FileStream(excelFilePath, FileMode.Create, FileAccess.Write);
                    writer = new StreamWriter(stream, System.Text.Encoding.Unicode);
                    writer.WriteLine(FileHeaderText);
                    for (int i = 0; i < dg.Columns.Count; i++)
                    {
                        head = head + dg.Columns[i].HeaderText + Convert.ToChar(9);
                    }
                    writer.WriteLine(head);
                    head = "";
                    // Stops one row short, which leaves out the last grid row, such as the empty
                    // new-row placeholder of a grid that lets users add rows.
                    for (int j = 0; j < dg.Rows.Count - 1; j++)
                    {
                        for (int k = 0; k < dg.Columns.Count; k++)
                        {
                            head = head + dg[k, j].Value.ToString() + Convert.ToChar(9);
                        }
                        writer.WriteLine(head);
                        head = "";
                    }
                    writer.Close();
                    stream.Close();
                    MessageBox.Show(FileHeaderText + "数据导出成功", "数据导出", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出过程发生错误,错误描述:" + ex.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
            }
        }

        public static string AddValue(string str)
        {
            // Pads a one-character value to two characters and keeps a two-character one; any
            // other length, or blank input, gives the literal "Null". Length is judged after
            // trimming but the untrimmed text is what is returned or padded, so " 5" becomes "0
            // 5".
            if (str.Trim() != "")
            {

                if (str.Trim().Length == 2)
                {
                    return str;
                }
                else if (str.Trim().Length == 1)
                {
                    // Adding the int 0 to a string concatenates, so "7" becomes "07".
                    return 0 + str;
                }
                else
                {
                    return "Null";
                }
            }
            else
                return "Null";
        }


        /// <summary>
        /// 清除重复数据
        /// </summary>
        /// <param name="dataGridView1"></param>
        public static void DelSameItem(DataGridView dataGridView1)
        {
            string SaveText = "";
            // For each value in column 0, later rows with the same value get column 0 set to
            // DBNull and columns 1 to 4 cleared, which keeps the first occurrence. The grid must
            // have at least five columns.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells[0].Value != null)
                {
                    // When a row's first cell is null, SaveText keeps the previous row's value, so
                    // later rows are still compared with that earlier value.
                    SaveText = dataGridView1.Rows[i].Cells[0].Value.ToString();//用于保存数组中某个元素的值
                }
                if (SaveText == "")
                {
                    continue;
                }
                for (int j = i + 1; j < dataGridView1.Rows.Count; j++)
                {
                    if (dataGridView1.Rows[j].Cells[0].Value != null)
                    {
                        if (dataGridView1.Rows[j].Cells[0].Value.ToString() == SaveText)
                        {
                            // DBNull.Value, not an empty string, marks a cleared duplicate here;
                            // DelSameItemHZ uses an empty string instead.
                            dataGridView1.Rows[j].Cells[0].Value = System.DBNull.Value;
                            dataGridView1.Rows[j].Cells[1].Value = "";
                            dataGridView1.Rows[j].Cells[2].Value = "";
                            dataGridView1.Rows[j].Cells[3].Value = "";
                            dataGridView1.Rows[j].Cells[4].Value = "";
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 获取输入字符串关键字指定字符的的数量
        /// </summary>
        /// <param name="InputText"></param>
        /// <returns></returns>
        public static int GetStringCharCount(string InputStr, char InputChar)
        {
            int valueint = 0;
            // Counts how many times one character appears; for example, "a|b|c" with '|' gives 2.
            for (int i = 0; i < InputStr.Length; i++)
            {
                if (InputStr.Substring(i, 1) == InputChar.ToString())
                {
                    valueint++;
                }
            }
            return valueint;
        }


        /// <summary>
        /// 转换为年月
        /// </summary>
        /// <param name="InputStr"></param>
        /// <returns></returns>
        public static string GetCurrentFan(string InputStr)
        {
            // Produces year and zero-padded month with no separator, such as a date in March
            // giving the four-digit year followed by "03". The text must parse as a date in the
            // current culture, or Convert.ToDateTime throws.
            System.DateTime InputDt = Convert.ToDateTime(InputStr);
            string year = InputDt.Year.ToString();
            string month = InputDt.Month.ToString();
            if (month.Length == 1)
                month = "0" + month;
            return year + month;
        }


        /// <summary>
        /// 转换为年月日
        /// </summary>
        /// <param name="InputStr"></param>
        /// <returns></returns>
        public static string GetCurrentAllFan(string InputStr)
        {
            System.DateTime InputDt = Convert.ToDateTime(InputStr);
            string year = InputDt.Year.ToString();
            string month = InputDt.Month.ToString();
            string days = InputDt.Day.ToString();
            if (month.Length == 1)
                month = "0" + month;
            // Only the month is padded: day 5 adds "5", not "05", so results for different dates
            // can have different lengths.
            return year + month + days;
        }

        /// <summary>
        /// 对交行清分明细表页合计行处理
        /// </summary>
        public static void GetSum(DataGridView InputDataGridViewName, int MainColumns, int CountSum, int FinSum, TextBox CountShow, TextBox FinShow)
        {
            int i = 0;
            decimal JeValue = new decimal(0.0);
            decimal SlValue = new decimal(0.0);
            // Adds up the amount and quantity columns from the top down and stops at the first row
            // whose key column is null, such as the new-row placeholder. Both columns must convert
            // to decimal.
            while (i < InputDataGridViewName.Rows.Count)
            {
                if (InputDataGridViewName.Rows[i].Cells[MainColumns].Value != null)
                {
                    // An empty key cell returns before the totals are written, so the two text
                    // boxes keep their previous contents in that case.
                    if (InputDataGridViewName.Rows[i].Cells[MainColumns].Value.ToString() == "")
                        return;
                    JeValue += Convert.ToDecimal(InputDataGridViewName.Rows[i].Cells[FinSum].Value.ToString());
                    SlValue += Convert.ToDecimal(InputDataGridViewName.Rows[i].Cells[CountSum].Value.ToString());
                    i++;
                }
                else
                    break;
            }
            CountShow.Text = Convert.ToString(SlValue);
            FinShow.Text = Convert.ToString(JeValue);
        }


        /// <summary>
        /// 返回当前行数
        /// </summary>
        /// <param name="InputDataGridViewName"></param>
        /// <param name="MainColumns"></param>
        /// <returns></returns>
        public static int RetrunSum(DataGridView InputDataGridViewName, int MainColumns)
        {
            int i = 0;
            // Counts rows whose cell in the given column is non-null anywhere in the grid, without
            // stopping at a gap as GetSum does.
            for (int j = 0; j < InputDataGridViewName.Rows.Count; j++)
            {
                if (InputDataGridViewName.Rows[j].Cells[MainColumns].Value != null)
                    i++;
            }
            return i;

        }

        /// <summary>
        /// Isnull转为bool
        /// </summary>
        /// <param name="InputObject"></param>
        /// <returns></returns>
        public static bool isnullConvertBool(object InputObject)
        {

            bool returnstr = false;
            // Anything other than null, blank text or the word "false" in any letter case counts
            // as true, so "0", "no" and "False " with a trailing space also give true. DBNull
            // converts to an empty string, so a database null gives false.
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals("") || InputObject.ToString().ToLower() == "false")
            {
                returnstr = false;
            }
            else
            {
                returnstr = true;
            }
            return returnstr;
        }

        /// <summary>
        /// Isnull安装不同类
        /// </summary>
        /// <param name="InputObject"></param>
        /// <param name="InputStyle"></param>
        /// <returns></returns>
        public static string isnull(object InputObject)
        {
            string returnstr = "";
            // Null, DBNull (whose text is empty) and whitespace-only values become "0", and
            // anything else is returned as its ToString text.
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals(""))
            {
                returnstr = "0";
            }
            else
            {
                returnstr = InputObject.ToString();
            }
            return returnstr;
        }

        /// <summary>
        /// Isnull负一
        /// </summary>
        /// <param name="InputObject"></param>
        /// <param name="InputStyle"></param>
        /// <returns></returns>
        public static string isnullFuyi(object InputObject)
        {
            string returnstr = "";
            // Works like isnull but uses "-1" as the default for null, DBNull or blank values.
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals(""))
            {
                returnstr = "-1";
            }
            else
            {
                returnstr = InputObject.ToString();
            }
            return returnstr;
        }

        /// <summary>
        /// Isnull按为0时返回1
        /// </summary>
        /// <param name="InputObject"></param>
        /// <returns></returns>
        public static string isnullzeroreturn1(object InputObject)
        {
            string returnstr = "";
            // Treats zero like empty and returns "1" for either, which makes the result safe to
            // use as a divisor. A non-empty value that is not a number makes Convert.ToDecimal
            // throw.
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals("") || Convert.ToDecimal(InputObject) == new decimal(0))
            {
                returnstr = "1";
            }
            else
            {
                returnstr = InputObject.ToString();
            }
            return returnstr;
        }

        /// <summary>
        /// Isnull按为空时返回1
        /// </summary>
        /// <param name="InputObject"></param>
        /// <returns></returns>
        public static string isnullreturn1(object InputObject)
        {
            string returnstr = "";
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals(""))
            {
                returnstr = "1";
            }
            else
            {
                returnstr = InputObject.ToString();
            }
            return returnstr;
        }

        /// <summary>
        /// Isnull为decimal返回
        /// </summary>
        /// <param name="InputObject"></param>
        /// <returns></returns>
        public static decimal isnullreturndecimal(object InputObject)
        {
            decimal returnstr = new decimal(0);
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals(""))
            {
                returnstr = new decimal(0);
            }
            else
            {
                // A value that IsNumeric rejects, such as "abc", gives 0 instead of an exception;
                // one that it accepts is converted with Convert.ToDecimal.
                if (IsNumeric(InputObject.ToString()) == false)
                {
                    return new decimal(0);
                }
                returnstr = Convert.ToDecimal(InputObject);
            }
            return returnstr;
        }

        /// <summary>
        /// 为空时返回int型数据
        /// </summary>
        /// <param name="InputObject"></param>
        /// <returns></returns>
        public static int isnullreturnint(object InputObject)
        {
            int returnint = 0;
            if (InputObject == null || InputObject.ToString().Trim() == "" || InputObject.Equals(""))
            {
                returnint = 0;
            }
            else
            {
                // Null, DBNull and blank values give 0, and anything else goes through
                // Convert.ToInt32, so text such as "abc" throws.
                returnint = Convert.ToInt32(InputObject);
            }
            return returnint;
        }

        /// <summary>
        /// 转工整string类型
        /// </summary>
        /// <param name="InputObject"></param>
        /// <returns></returns>
        public static string isnullTostring(object InputObject)
        {
            string returnstr = "";
            // Only null becomes an empty string; DBNull already gives an empty string from its own
            // ToString, and whitespace is kept.
            if (InputObject == null)
            {
                returnstr = "";
            }
            else
            {
                returnstr = InputObject.ToString();
            }
            return returnstr;
        }

        /// <summary>
        /// 统计数量
        /// </summary>
        /// <param name="InputSql"></param>
        public static void NextValue(string InputSql, System.Windows.Forms.Label SumLabelName, System.Windows.Forms.Label FristLabelName)
        {
        }
        //仅保留第一个
        public static void DelSameItemHZ(DataGridView dataGridView1)
        {
            // Works like DelSameItem but only blanks column 0 of later duplicates, using an empty
            // string, and leaves the other columns alone; a row with a null first cell is compared
            // with the previous row's value.
            string SaveText = "";
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells[0].Value != null)
                {
                    SaveText = dataGridView1.Rows[i].Cells[0].Value.ToString();//用于保存数组中某个元素的值
                }
                if (SaveText == "")
                {
                    continue;
                }
                for (int j = i + 1; j < dataGridView1.Rows.Count; j++)
                {
                    if (dataGridView1.Rows[j].Cells[0].Value != null)
                    {
                        if (dataGridView1.Rows[j].Cells[0].Value.ToString() == SaveText)
                        {
                            dataGridView1.Rows[j].Cells[0].Value = "";
                        }
                    }
                }
            }
        }

        //返回是否有重复字段行数
        public static int GetSumRow(DataGridView Inputdatagridviewname, int InputColumns)
        {
            string SaveText = "";
            int rows = 0;
            rows = Inputdatagridviewname.Rows.Count;
            // Starts from the full row count and takes one off for every row whose value appears
            // again further down; the loops skip the last row. For example, values a, b, a and a
            // placeholder row give 4 - 1 = 3.
            for (int i = 0; i < Inputdatagridviewname.Rows.Count - 1; i++)
            {
                if (Inputdatagridviewname.Rows[i].Cells[InputColumns].Value != null)
                {
                    SaveText = Inputdatagridviewname.Rows[i].Cells[InputColumns].Value.ToString();//用于保存数组中某个元素的值
                }
                if (SaveText == "")
                {
                    continue;
                }
                for (int j = i + 1; j < Inputdatagridviewname.Rows.Count - 1; j++)
                {
                    if (Inputdatagridviewname.Rows[j].Cells[InputColumns].Value != null)
                    {
                        if (Inputdatagridviewname.Rows[j].Cells[InputColumns].Value.ToString() == SaveText)
                        {
                            rows--;
                            break;
                        }
                    }
                }
            }

            return rows;
        }

        //返回是否有重复字段行数
        public static int GetSumRow(DataGridView Inputdatagridviewname, string InputColumnsName)
        {
            string SaveText = "";
            int rows = 0;
            rows = Inputdatagridviewname.Rows.Count;
            // Works like the integer overload but looks the column up by name and includes the
            // last row in both loops.
            for (int i = 0; i < Inputdatagridviewname.Rows.Count; i++)
            {
                if (Inputdatagridviewname.Rows[i].Cells[InputColumnsName].Value != null)
                {
                    SaveText = Inputdatagridviewname.Rows[i].Cells[InputColumnsName].Value.ToString();//用于保存数组中某个元素的值
                }
                if (SaveText == "")
                {
                    continue;
                }
                for (int j = i + 1; j < Inputdatagridviewname.Rows.Count; j++)
                {
                    if (Inputdatagridviewname.Rows[j].Cells[InputColumnsName].Value != null)
                    {
                        if (Inputdatagridviewname.Rows[j].Cells[InputColumnsName].Value.ToString() == SaveText)
                        {
                            rows--;
                            break;
                        }
                    }
                }
            }

            return rows;
        }



        public static string GetMRows(DataGridView InputDataGridViewName, int Style, int ColumnsNames)
        {
            // Row 0 must exist and every scanned cell must be non-null, or ToString throws. Style
            // 1 keeps the largest value and style 0 the smallest; the last row is not scanned.
            string InputValue = InputDataGridViewName.Rows[0].Cells[ColumnsNames].Value.ToString();
            for (int j = 0; j < InputDataGridViewName.Rows.Count - 1; j++)
            {
                if (Style == 1)
                {
                    // String.Compare orders by text in the current culture, not by number, so "9"
                    // counts as larger than "10".
                    if (String.Compare(InputValue, InputDataGridViewName.Rows[j].Cells[ColumnsNames].Value.ToString()) <= 0)
                    {
                        InputValue = InputDataGridViewName.Rows[j].Cells[ColumnsNames].Value.ToString();
                    }
                }
                else if (Style == 0)
                {
                    if (String.Compare(InputValue, InputDataGridViewName.Rows[j].Cells[ColumnsNames].Value.ToString()) > 0)
                    {
                        InputValue = InputDataGridViewName.Rows[j].Cells[ColumnsNames].Value.ToString();
                    }
                }
            }
            return InputValue;
        }

        /// <summary>
        /// 进程结束
        /// </summary>
        /// <param name="processName"></param>
        public static void KillProcess(string processName)
        {
            //关闭进程
            Process myproc = new Process();
            //得到所有打开的进程   
            foreach (Process thisproc in Process.GetProcessesByName(processName))
            {
                //找到程序进程
                thisproc.Kill();
            }
        }

        /// <summary>
        /// 进程判断
        /// </summary>
        /// <param name="processName"></param>
        public static bool ExistProcess(string processName)
        {
            // Returns true as soon as the first process with the given name is found, and false if
            // there is none; like GetRunStyle, the name is given without ".exe".
            Process myproc = new Process();
            //得到所有打开的进程   
            foreach (Process thisproc in Process.GetProcessesByName(processName))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 查询语句
        /// </summary>
        /// <param name="TableNameText"></param>
        /// <param name="OrderText"></param>
        /// <param name="FieldText"></param>
        /// <param name="StyleText"></param>
        /// <param name="DateCheck"></param>
        /// <param name="FristDt"></param>
        /// <param name="SecondDt"></param>
        /// <param name="SearchValue"></param>
        public static string SearchData(string TableNameText, string OrderText, string FieldText, string StyleText, bool DateCheck, string FristDt, string SecondDt, string SearchValue)
        {
            string sqlstringget = "";
            // Builds a full SELECT; the table and field names are added as given, and only
            // SearchValue is escaped. For example, table T, field 金额, "等于" and value 100 give
            // "select * from T where 金额 =    '100'". "包含" wraps the value in % for LIKE, and
            // OrderText is not used.
            if (DateCheck == false)
            {
                if (StyleText != "包含")
                {
                    sqlstringget = "select * from " + TableNameText + " where " + FieldText + " " + JudgeRelex(StyleText) + " '" + EscapeSqlValue(SearchValue) + "'";
                }
                else
                {
                    sqlstringget = "select * from " + TableNameText + " where " + FieldText + " " + JudgeRelex(StyleText) + " '%" + EscapeSqlValue(SearchValue) + "%'";
                }
            }
            else
            {
                // In date mode the field and value are ignored, and the 日期 column is limited to
                // the whole days from FristDt to SecondDt using #...# date literals.
                // CheckDateValue throws if either date text does not parse.
                sqlstringget = "select * from " + TableNameText + " where 日期>= #" + CheckDateValue(FristDt) + " 00:00:00# and 日期<=#" + CheckDateValue(SecondDt) + " 23:59:59#";
            }
            return sqlstringget;
        }

        /// <summary>
        /// 查询语句
        /// </summary>
        /// <param name="TableNameText"></param>
        /// <param name="OrderText"></param>
        /// <param name="FieldText"></param>
        /// <param name="StyleText"></param>
        /// <param name="DateCheck"></param>
        /// <param name="FristDt"></param>
        /// <param name="SecondDt"></param>
        /// <param name="SearchValue"></param>
        public static string SearchDataSX(string TableNameText, string OrderText, string FieldText, string StyleText, bool DateCheck, string FristDt, string SecondDt, string SearchValue)
        {
            string sqlstringget = "";
            if (DateCheck == false)
            {
                if (StyleText != "包含")
                {
                    // Returns only the condition, without "select ... where", so the caller can
                    // add it to its own query or filter.
                    sqlstringget = FieldText + " " + JudgeRelex(StyleText) + " '" + EscapeSqlValue(SearchValue) + "'";
                }
                else
                {
                    sqlstringget = FieldText + " " + JudgeRelex(StyleText) + " '%" + EscapeSqlValue(SearchValue) + "%'";
                }
            }
            else
            {
                sqlstringget = " 日期>= #" + CheckDateValue(FristDt) + " 00:00:00# and 日期<=#" + CheckDateValue(SecondDt) + " 23:59:59#";
            }
            return sqlstringget;
        }


        /// <summary>
        /// 查询历史
        /// </summary>
        /// <param name="TableNameText"></param>
        /// <param name="OrderText"></param>
        /// <param name="FieldText"></param>
        /// <param name="StyleText"></param>
        /// <param name="DateCheck"></param>
        /// <param name="FristDt"></param>
        /// <param name="SecondDt"></param>
        /// <param name="SearchValue"></param>
        public static string SearchData(string FieldText, string StyleText, bool DateCheck, string FristDt, string SecondDt, string SearchValue)
        {

            string sqlstringget = "";
            if (DateCheck == false)
            {
                if (StyleText != "包含")
                {
                    sqlstringget = FieldText + " " + JudgeRelex(StyleText) + " '" + EscapeSqlValue(SearchValue) + "' ";
                }
                else
                {
                    sqlstringget = FieldText + " " + JudgeRelex(StyleText) + " '%" + EscapeSqlValue(SearchValue) + "%' ";
                }
            }
            else
            {
                if (StyleText != "包含")
                {
                    // In this overload the date range is added to the field condition with "and",
                    // and the dates are compared as quoted strings rather than #...# literals;
                    // they are escaped but not checked for being dates.
                    sqlstringget = FieldText + " " + JudgeRelex(StyleText) + " '" +
                     EscapeSqlValue(SearchValue) + "' and 日期 >= '" + EscapeSqlValue(FristDt) + "' and 日期<='" + EscapeSqlValue(SecondDt) + "'";
                }
                else
                {
                    sqlstringget = FieldText + " " + JudgeRelex(StyleText) + " '%" +
                            EscapeSqlValue(SearchValue) + "%' and 日期 >= '" + EscapeSqlValue(FristDt) + "' and 日期<='" + EscapeSqlValue(SecondDt) + "'";
                }

            }
            return sqlstringget;
        }

        /// <summary>
        /// 返回比较的关系式
        /// </summary>
        /// <param name="SelectRele"></param>
        /// <returns></returns>
        public static string JudgeRelex(string SelectRele)
        {
            // Maps the Chinese relation words to SQL operators, padded with spaces; "包含" maps to
            // LIKE. An unknown word gives "*", which then sits where the operator should be in the
            // generated SQL.
            switch (SelectRele)
            {
                case "大于":
                    return ">   ";
                case "小于":
                    return "<   ";
                case "不大于":
                    return "<=  ";
                case "不小于":
                    return ">=  ";
                case "不等于":
                    return "<>  ";
                case "等于":
                    return "=   ";
                case "包含":
                    return " like ";
                default:
                    return "*";

            }

        }

        /// <summary>
        /// 对Datagridview行单元格仅读
        /// </summary>
        /// <param name="InputDataGridView"></param>
        public static void DataGridViewRowOnlyRead(DataGridView InputDataGridViewName)
        {
            // Making every column read-only makes every cell of the grid read-only, which covers
            // all rows as well.
            for (int i = 0; i < InputDataGridViewName.Columns.Count; i++)
            {
                InputDataGridViewName.Columns[i].ReadOnly = true;
            }
        }

        /// <summary>
        /// 根据SQL新型的sqldatareader来返回
        /// </summary>
        /// <param name="Sqlstring"></param>
        /// <param name="BindStyle"></param>
        /// <returns></returns>
        public static void DataBindCombo(string InputString, ComboBox InputComboxName, int BindStyle, string DisPlayMember, string ValueMember)
        {
            OleDbDataReader dr = GetDataTable(InputString);
            while (dr.Read())
            {
                // The query must return columns named xm, qx, dm and fname, because the reader
                // indexer throws for a missing name; those four values are read but not used
                // afterwards.
                string fgzxm = isnullTostring(dr["xm"]);
                string fgzqx = isnullTostring(dr["qx"]);
                string fgzdm = isnullTostring(dr["dm"]);
                string fname = isnullTostring(dr["fname"]);
                // Only the DisPlayMember column is added to the combo box, one item per row.
                InputComboxName.Items.AddRange(new object[] { dr[DisPlayMember] });
            }
            dr.Close();

        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="cmdType"></param>
        /// <param name="cmdText"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public static DataSet GetDataSet(CommandType cmdType, string cmdText, string TableName)
        {
            OleDbConnection conn = new OleDbConnection();
            // The new connection is replaced by the shared objconnection, so the shared connection
            // must be open, and it stays open after the call. An OleDbException is shown in a
            // message box and then thrown again to the caller.
            conn = objconnection;
            try
            {
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = conn;
                myCommand.CommandType = cmdType;
                myCommand.CommandText = cmdText;
                // Create a DataSet.
                DataSet ds = new DataSet();
                // Fill the DataSet.
                OleDbDataAdapter ad = new OleDbDataAdapter(myCommand);
                ad.Fill(ds, TableName);

                return ds;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(ex.Message.ToString());
                // Pass on the error.

                throw ex;
            }
            finally
            {
            }
        }

        //新增
        public static DataView GetDataSet(CommandType cmdType, string cmdText, string TableName, string FilterString)
        {
            OleDbConnection conn = new OleDbConnection();
            // Uses its own connection from CreateConnection; it is disposed in the finally block
            // whether or not the fill succeeded.
            conn = CreateConnection();

            try
            {
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = conn;
                myCommand.CommandType = cmdType;
                myCommand.CommandText = cmdText;
                // Create a DataSet.
                DataSet ds = new DataSet();
                // Fill the DataSet.
                OleDbDataAdapter ad = new OleDbDataAdapter(myCommand);
                ad.Fill(ds, TableName);

                DataView dv = new DataView();
                
                dv.Table = ds.Tables[0];
                // RowFilter uses DataColumn expression syntax, for example "金额 > 100"; an invalid
                // filter throws an exception here that the OleDbException catch does not handle.
                dv.RowFilter = FilterString;
                
                return dv;
            }
            catch (OleDbException ex)
            {
                conn.Close();
                MessageBox.Show(ex.Message.ToString());
                // Pass on the error.
                throw ex;
            }
            finally
            {
                // Disposing the connection does not affect the returned view, because Fill has
                // already copied the rows into the DataTable it wraps.
                conn.Dispose();
            }
        }

        /// <summary>
        /// 获取不重复客户名称
        /// </summary>
        /// <param name="InputDataGridViewName"></param>
        /// <param name="InputDataGridColumnName"></param>
        /// <returns></returns>
        public static string GetDataDistinctRows(DataGridView InputDataGridViewName, string InputDataGridColumnName)
        {
            int rowsvisterN = 0;
            string SaveText = "";
            // Counts the pairs of rows (i before j) whose values differ, not the number of
            // distinct values; for example, a, a, b gives 2 because of the pairs (0,2) and (1,2).
            // Every cell in the column must be non-null.
            for (int i = 0; i < InputDataGridViewName.Rows.Count; i++)
            {
                SaveText = InputDataGridViewName.Rows[i].Cells[InputDataGridColumnName].Value.ToString();
                for (int j = i + 1; j < InputDataGridViewName.Rows.Count; j++)
                {
                    if (InputDataGridViewName.Rows[j].Cells[InputDataGridColumnName].Value.ToString() != SaveText)
                    {
                        rowsvisterN++;
                    }
                }
            }
            return rowsvisterN.ToString();
        }

        /// <summary>
        /// 改写百万交行判断含有''二次插入的问题
        /// </summary>
        /// <param name="InputText"></param>
        /// <returns></returns>
        public static bool IFFFChar(TextBox InputText)
        {
            // Reports whether the text box contains a single quote, so the caller can handle such
            // input before building SQL from it.
            if (InputText.Text.Contains("'"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Holds the thread started by CreatePro so that ClosePro can find it later; it stays null
        /// until CreatePro runs.
        /// </summary>
        public static Thread tr = null;

        /// <summary>
        /// 创捷等待程序
        /// </summary>
        /// <param name="InputState"></param>
        public static void CreatePro(string InputState)
        {
            try
            {
                Form_正在连接服务器 formpro = new Form_正在连接服务器(InputState);
                // Application.Run gives the waiting form its own message loop on a separate
                // thread, so it keeps redrawing while the calling thread is busy. Any exception
                // while setting this up is swallowed.
                tr = new Thread(delegate() { Application.Run(formpro); });
                Thread.Sleep(100);
                tr.Start();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 关闭等待程序
        /// </summary>
        public static void ClosePro()
        {
            try
            {
                // Aborts the thread only when its state text is exactly "Running". Any exception,
                // including the null reference when CreatePro never ran, is swallowed.
                if (tr.ThreadState.ToString() == "Running")
                    tr.Abort();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 查询字符串得到分割位
        /// </summary>
        /// <param name="inputstring"></param>
        /// <param name="inputchar"></param>
        /// <returns></returns>
        public static int getstringcount(string inputstring, string inputchar)
        {
            string str = inputstring.Replace(inputchar, "");
            // Removing every occurrence and halving the lost length counts occurrences of a
            // two-character separator; for example, "a||b||c" with "||" loses 4 characters and
            // gives 2. With a one-character separator the result is half the number of
            // occurrences.
            int count = (inputstring.Length - str.Length) / 2;
            return count;
        }

        /// <summary>
        /// 根据输入的字符串解析为列表元素 eg.1｜2｜3以｜分割得到123
        /// </summary>
        /// <param name="Inputstring"></param>
        /// <param name="Inputchar"></param>
        /// <returns></returns>
        public static ArrayList ReturnListChar(string inputstring, string inputchar)
        {
            ArrayList ls = new ArrayList();
            string returnString = "";
            if (inputstring.Length == 0)
                return ls;
            // Characters other than the delimiter are trimmed and gathered, so spaces are dropped.
            // A piece is stored only when the delimiter appears twice in a row: "1||2||3" gives 1,
            // 2 and 3, while in "1|2" the single bar throws away "1" and only "2" is returned. The
            // final piece is always added, and a delimiter as the very last character makes the
            // look-ahead Substring throw.
            for (int i = 0; i < inputstring.Length; i++)
            {
                string temp = inputstring.Substring(i, 1);
                if (inputstring.Substring(i, 1) != inputchar)
                {
                    returnString += inputstring.Substring(i, 1).Trim();
                    continue;
                }
                else if (inputstring.Substring(i + 1, 1) == inputchar)//存在连续分割符
                {
                    // The doubled delimiter ends the current piece, and i++ skips the second
                    // character of the pair.
                    ls.Add(returnString);
                    i++;
                }
                returnString = "";
            }
            ls.Add(returnString);
            return ls;
        }

        /// <summary>
        /// 根据输入的字符串解析为列表元素,已经运用替换掉|为;不能用||
        /// </summary>
        /// <param name="inputstring"></param>
        /// <param name="inputchar"></param>
        /// <returns></returns>
        public static ArrayList ReturnListString(string inputstring, string inputchar)
        {
            ArrayList ls = new ArrayList();
            if (inputstring.Length == 0)
                return ls;
            int start = 0;
            // Splits on every occurrence of the separator, which may be several characters long,
            // and keeps empty pieces: "a;;b" with ";" gives a, "", b, and a trailing separator
            // gives a trailing empty item. Empty input returns an empty list rather than one empty
            // item.
            int index = inputstring.IndexOf(inputchar);
            while (index != -1)
            {
                ls.Add(inputstring.Substring(start, index - start));
                start = index + inputchar.Length;
                index = inputstring.IndexOf(inputchar, start);
            }
            ls.Add(inputstring.Substring(start));
            return ls;
        }

        /// <summary>
        /// 根据输入的字符串解析为列表元素 eg.1｜2｜3以｜分割得到123
        /// </summary>
        /// <param name="inputstring"></param>
        /// <param name="inputchar"></param>
        /// <param name="InpuCharLen"></param>
        /// <returns></returns>
        public static ArrayList ReturnListChar(string inputstring, string inputchar, int InpuCharLen)
        {
            // Works like the two-argument ReturnListChar, except the second delimiter is looked
            // for InpuCharLen characters after the first, and that many characters are skipped
            // when it is found.
            ArrayList ls = new ArrayList();
            string returnString = "";
            if (inputstring.Length == 0)
                return ls;
            for (int i = 0; i < inputstring.Length; i++)
            {
                string temp = inputstring.Substring(i, 1);
                if (inputstring.Substring(i, 1) != inputchar)
                {
                    returnString += inputstring.Substring(i, 1).Trim();
                    continue;
                }
                else if (inputstring.Substring(i + InpuCharLen, 1) == inputchar)//存在连续分割符
                {
                    ls.Add(returnString);
                    i += InpuCharLen;
                }
                returnString = "";
            }
            ls.Add(returnString);
            return ls;
        }

        /// <summary>
        /// 根据输入的字符串解析为列表元素 eg.1｜2｜3以｜分割得到123
        /// </summary>
        /// <param name="inputstring"></param>
        /// <param name="inputchar"></param>
        /// <param name="InpuCharLen"></param>
        /// <returns></returns>
        public static ArrayList ReturnListCharNew(string inputstring, string inputchar, int InpuCharLen)
        {
            ArrayList ls = new ArrayList();
            string returnString = "";
            if (inputstring.Length == 0)
                return ls;
            // A plain one-character split: every delimiter ends a piece and spaces are kept, so
            // "a|b||c" gives a, b, "", c.
            for (int i = 0; i < inputstring.Length; i++)
            {
                string temp = inputstring.Substring(i, 1);
                if (inputstring.Substring(i, 1) != inputchar)
                {
                    returnString += inputstring.Substring(i, 1);
                }
                else
                {
                    ls.Add(returnString);
                    returnString = "";
                }
            }
            ls.Add(returnString);
            return ls;
        }

        /// <summary>
        /// 开票金税二次开票比较，判断谁最新
        /// </summary>
        /// <param name="InputFristDB"></param>
        /// <param name="InputSecondDB"></param>
        /// <returns>true表示第一个更新,false 第二个更新or相同</returns>
        public static bool TaxDataCompare(string InputFristDB, string InputSecondDB)
        {
            DateTime JqDN;
            DateTime LNDN;
            // Reads the latest 进入时刻 from the 系统运行日志 table in each folder; a folder with no entries
            // is given a fixed early time instead. The first folder is queried twice, and the
            // second query's value is the one converted.
            string JqDT = isnullTostring(Function.OdbcExecuteScalar("select max(进入时刻) from 系统运行日志", InputFristDB));
            if (isnullTostring(JqDT) != "")
            {
                JqDN = Convert.ToDateTime(Function.OdbcExecuteScalar("select max(进入时刻) from 系统运行日志", InputFristDB));
            }
            else
            {
                JqDN = Convert.ToDateTime("1900-01-01 01:01:01");
            }
            string LnDt = isnullTostring(Function.OdbcExecuteScalar("select max(进入时刻) from 系统运行日志", InputSecondDB));
            if (isnullTostring(LnDt) != "")
            {
                LNDN = Convert.ToDateTime(LnDt);
            }
            else
            {
                LNDN = Convert.ToDateTime("1900-01-01 01:01:01");
            }
            // Only a strictly later first time returns true; equal times return false.
            if (DateTime.Compare(JqDN, LNDN) > 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// 改写底层获得时间
        /// </summary>
        /// <param name="InputText"></param>
        /// <returns></returns>
        public static System.DateTime TaxGetData(string InputFold)
        {
            System.DateTime returnText = Convert.ToDateTime("1900-01-01 00:00:00");
            // Queries only when the 系统运行日志.DB file exists in the folder and the table has rows;
            // otherwise the fixed early default is returned, so callers can compare the result
            // without a null check.
            if (File.Exists(InputFold + "\\系统运行日志.DB"))
            {
                int count = isnullreturnint(Function.OdbcExecuteScalar("select count(*) from 系统运行日志", InputFold));
                if (count != 0)
                {
                    returnText = Convert.ToDateTime(Function.OdbcExecuteScalar("select max(进入时刻) from 系统运行日志", InputFold));
                }
                else
                {
                }
            }

            return returnText;
        }

        /// <summary>
        /// 比较状态信息
        /// </summary>
        /// <param name="InputFristDB"></param>
        /// <param name="InputSecondDB"></param>
        /// <returns></returns>
        public static bool TaxCustomerCompare(string InputFristDB, string InputSecondDB)
        {
            string FristCusName = "";
            string FristTaxNumber = "";
            string SecCusName = "";
            string SecTaxNumber = "";
            int FristJqNo = 0;
            int SecJqno = 0;
            // Both folders must contain the 系统状态信息.DB file and a non-empty table; otherwise the
            // result is false. The first row of each table is then compared.
            if (File.Exists(InputFristDB + "\\系统状态信息.DB") && File.Exists(InputSecondDB + "\\系统状态信息.DB"))
            {
                int FristCountValue = isnullreturnint(Function.OdbcExecuteScalar("select count(*) from 系统状态信息", InputFristDB));
                int SecCount = isnullreturnint(Function.OdbcExecuteScalar("select count(*) from 系统状态信息", InputSecondDB));
                if (FristCountValue != 0 && SecCount != 0)
                {
                    DataSet FristDs = Function.OdbcDataSet("select 企业名称,税号,开票机号 from 系统状态信息", InputFristDB);
                    DataSet SecDs = Function.OdbcDataSet("select 企业名称,税号,开票机号 from 系统状态信息", InputSecondDB);
                    if (FristDs.Tables.Count > 0)
                    {
                        if (FristDs.Tables[0].Rows.Count > 0)
                        {
                            FristCusName = isnullTostring(FristDs.Tables[0].Rows[0][0]);
                            FristTaxNumber = isnullTostring(FristDs.Tables[0].Rows[0][1]);
                            FristJqNo = isnullreturnint(FristDs.Tables[0].Rows[0][2]);
                        }
                    }
                    if (SecDs.Tables.Count > 0)
                    {
                        if (SecDs.Tables[0].Rows.Count > 0)
                        {
                            SecCusName = isnullTostring(SecDs.Tables[0].Rows[0][0]);
                            SecTaxNumber = isnullTostring(SecDs.Tables[0].Rows[0][1]);
                            SecJqno = isnullreturnint(SecDs.Tables[0].Rows[0][2]);
                        }
                    }
                    // True only when company name, tax number and machine number all match.
                    if (FristCusName == SecCusName && FristTaxNumber == SecTaxNumber && FristJqNo == SecJqno)
                    {
                        return true;
                    }
                }
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// 获取客户名称
        /// </summary>
        /// <param name="CustomerInfo"></param>
        /// <returns></returns>
        public static string OperateBreak(string CustomerInfo)
        {
            // Returns the result of PubMethod.OperateRegist.GetSubKeyName for the given text
            // unchanged.
            string standvalue = PubMethod.OperateRegist.GetSubKeyName(CustomerInfo);
            return standvalue;
        }

        /// <summary>
        /// 对数据表同值名作改编
        /// </summary>
        /// <param name="InputDataGridView"></param>
        /// <param name="InputIndex"></param>
        /// <param name="StyleString"></param>
        /// <returns></returns>
        public static int OperateDataGreiViewEqualRow(DataGridView InputDataGridView, object InputIDName, int InputIndex, string StyleString)
        {
            int CheckCount = 0;
            // Looks at every row whose cell in column InputIndex equals InputIDName as text. "选择"
            // ticks column 0, highlights the row and counts it, "取消" unticks it and restores black
            // on white, and any other StyleString changes nothing. The count covers only rows
            // ticked by this call, so a cancel returns 0.
            for (int i = 0; i < InputDataGridView.Rows.Count; i++) //行数
            {
                if (isnullTostring(InputDataGridView.Rows[i].Cells[InputIndex].Value) == isnullTostring(InputIDName))
                {
                    if (StyleString == "选择")
                    {
                        InputDataGridView.Rows[i].Cells[0].Value = true;
                        InputDataGridView.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                        InputDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                        CheckCount++;
                    }
                    else if (StyleString == "取消")
                    {
                        InputDataGridView.Rows[i].Cells[0].Value = false;
                        InputDataGridView.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        InputDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                }
            }
            return CheckCount;
        }

        /// <summary>
        /// 皮棉判断最大可开发票的数量
        /// </summary>
        /// <param name="InputDataGridView"></param>
        /// <param name="InputIDName"></param>
        /// <param name="InputIndex"></param>
        /// <param name="StyleString"></param>
        /// <param name="Fpxe"></param>
        /// <returns></returns>
        public static int OperateDataGreiViewEqualRow(DataGridView InputDataGridView, object InputIDName, int InputIndex, string StyleString, int fpjecolumn, decimal Fpxe)
        {
            int CheckCount = 0;
            decimal fpjeCount = 0;
            // Starts from the current cell's row, so the grid needs a current cell; with none, the
            // index is -1 and the row lookup throws.
            for (int i = InputDataGridView.CurrentCellAddress.Y; i < InputDataGridView.Rows.Count; i++) //行数
            {
                if (isnullTostring(InputDataGridView.Rows[i].Cells[InputIndex].Value) == isnullTostring(InputIDName))
                {
                    if (StyleString == "选择")
                    {
                        InputDataGridView.Rows[i].Cells[0].Value = true;
                        InputDataGridView.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                        InputDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                        fpjeCount += isnullreturndecimal(InputDataGridView.Rows[i].Cells[fpjecolumn].Value);
                        // A row that would push the running total past Fpxe is unticked again and
                        // its amount taken back off, and the decrement cancels the increment
                        // below, so it is not counted. Later, smaller rows can still fit: with a
                        // limit of 100 and amounts 60, 50 and 30, the rows for 60 and 30 are
                        // ticked and 2 is returned.
                        if (fpjeCount > Fpxe)
                        {
                            fpjeCount -= isnullreturndecimal(InputDataGridView.Rows[i].Cells[fpjecolumn].Value);
                            InputDataGridView.Rows[i].Cells[0].Value = false;
                            InputDataGridView.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                            InputDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                            CheckCount--;
                        }
                        CheckCount++;
                    }
                    else if (StyleString == "取消")
                    {
                        InputDataGridView.Rows[i].Cells[0].Value = false;
                        InputDataGridView.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        InputDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                }
            }
            return CheckCount;
        }

        /// <summary>
        /// 存在有值选中表中相当字段行并计算合计
        /// </summary>
        /// <param name="InputDataGridView"></param>
        /// <param name="InputIDName"></param>
        /// <param name="InputIndex"></param>
        /// <param name="StyleString"></param>
        /// <returns></returns>
        public static decimal OperateDataGreiViewEqualRow(DataGridView InputDataGridView, object InputIDName, int InputIndex, int hjcolumns)
        {
            int CheckCount = 0; decimal myFpjehj = new decimal(0);
            // First unticks and resets the colours of every row, then ticks and highlights the
            // matching rows and returns the sum of their hjcolumns values, with blank or
            // non-numeric values counted as 0.
            for (int j = 0; j < InputDataGridView.Rows.Count; j++) //行数
            {
                InputDataGridView.Rows[j].Cells[0].Value = false;
                InputDataGridView.Rows[j].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                InputDataGridView.Rows[j].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
            for (int i = 0; i < InputDataGridView.Rows.Count; i++) //行数
            {
                if (isnullTostring(InputDataGridView.Rows[i].Cells[InputIndex].Value) == isnullTostring(InputIDName))
                {
                    InputDataGridView.Rows[i].Cells[0].Value = true;
                    InputDataGridView.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    InputDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                    CheckCount++;
                    myFpjehj += isnullreturndecimal(InputDataGridView.Rows[i].Cells[hjcolumns].Value);
                }
                else
                {
                }
            }
            return myFpjehj;
        }

        /// <summary>
        /// 不存在有值选中表中 合计列值
        /// </summary>
        /// <param name="InputDataGridView"></param>
        /// <param name="InputIDName"></param>
        /// <param name="InputIndex"></param>
        /// <param name="StyleString"></param>
        /// <returns></returns>
        public static decimal OperateDataGreiViewEqualRow(DataGridView InputDataGridView, int InputIndex, int hjcolumns)
        {
            int CheckCount = 0; decimal myFpjehj = new decimal(0);
            for (int i = 0; i < InputDataGridView.Rows.Count; i++) //行数
            {
                // Rows whose flag cell counts as true under isnullConvertBool are ticked and
                // highlighted, and their totals are summed. Other rows only get their colours
                // reset, and their column 0 tick is left as it was.
                if (isnullConvertBool(InputDataGridView.Rows[i].Cells[InputIndex].Value))
                {
                    InputDataGridView.Rows[i].Cells[0].Value = true;
                    InputDataGridView.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    InputDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
                    CheckCount++;
                    myFpjehj += isnullreturndecimal(InputDataGridView.Rows[i].Cells[hjcolumns].Value);
                }
                else
                {
                    InputDataGridView.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    InputDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }
            return myFpjehj;
        }

        /// <summary>
        /// 不存在有值选中表中 合计列值 使用在不存在Key值中
        /// </summary>
        /// <param name="InputDataGridView"></param>
        /// <param name="InputIDName"></param>
        /// <param name="InputIndex"></param>
        /// <param name="StyleString"></param>
        /// <returns></returns>
        public static decimal OperateDataGreiViewEqualRow(DataGridView InputDataGridView, int InputIndex, int hjcolumns,int InputDjColumns,List<String> InputList)
        {
            decimal myFpjehj = new decimal(0);
            // Adds up the amounts of flagged rows whose InputDjColumns text equals a key in
            // InputList, one pass per key. A key that appears twice in the list adds its rows
            // twice: keys A and A with a flagged A row of 10 give 20.
            for (int k = 0; k < InputList.Count; k++)
            {
                for (int i = 0; i < InputDataGridView.Rows.Count; i++) //行数
                {
                    if (isnullConvertBool(InputDataGridView.Rows[i].Cells[InputIndex].Value)&& isnullTostring(InputDataGridView.Rows[i].Cells[InputDjColumns].Value)==InputList[k])
                    {
                        myFpjehj += isnullreturndecimal(InputDataGridView.Rows[i].Cells[hjcolumns].Value);
                    }
                    else
                    {
                        
                    }
                }
            }
            return myFpjehj;
        }

        //将金税转为题DateTime
        public static DateTime ConvertIntDateTime(double d)
        {            
            DateTime time = DateTime.MinValue;
            // Treats d as seconds since the Unix epoch, with the epoch converted to local time
            // first, so the result is in local time; for example, d = 86400 gives one day after
            // the local epoch.
            time = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddSeconds(d);            
            return time;
        }

        /// <summary>
        /// 根据物品名称自动带出税收代码
        /// </summary>
        /// <param name="InputMatName"></param>
        /// <param name="InputSlv"></param>
        /// <param name="InputTaxCodeds"></param>
        /// <returns></returns>
        public static string GetMatTaxCode(string InputMatName, string InputSlv, DataTable InputTaxCodeds)
        {
            string TaxCodeValue = "";
            string SaveText = "";
            int icount = 1; int lastcount = 1;
            int SaveCouni = 0;
            int Savelastcount = 0;
            ArrayList SaveList = new ArrayList();
            ArrayList SaveNewList = new ArrayList();

            if (InputTaxCodeds.Rows.Count > 0)
            {
                // The product name is broken into overlapping pairs of non-ASCII characters by
                // ArrayText, and each pair is searched for separately in the keyword column.
                ArrayList MatList = ArrayText(InputMatName);
                for (int i = 0; i < MatList.Count; i++)
                {
                    // Matches rows whose 物品关键字 contains the pair, using DataTable.Select's LIKE
                    // with % on both sides; only the keyword filter is in the expression, so
                    // InputSlv has no effect on this search.
                    DataRow[] dr = InputTaxCodeds.Select(string.Format("物品关键字 like '%{0}%' ", MatList[i].ToString(), InputSlv));
                    foreach (DataRow tabledr in dr)
                    {
                        string FullString = tabledr["税收分类编码"].ToString();

                        // The first time a code is seen, it is added to SaveNewList. When it is
                        // seen again, its index goes into SaveList, and from its third sighting on
                        // the shared counter icount goes up and may make it the best code. For
                        // example, codes A, B, B, B make B best, while A, B, B leaves the best
                        // index at its starting value, 0, which is A.
                        if (!SaveNewList.Contains(FullString))
                        {
                            SaveNewList.Add(FullString);
                        }
                        else
                        {
                            int SaveIndex = SaveNewList.IndexOf(FullString);
                            if (SaveList.Contains(SaveIndex))
                            {
                                icount++;
                                SaveCouni = SaveIndex;
                            }
                            if (icount > lastcount)
                            {
                                lastcount = icount;
                                Savelastcount = SaveCouni;
                            }
                            SaveList.Add(SaveIndex);
                        }
                    }
                }
                // If any code was seen at least twice, the code at Savelastcount is returned;
                // otherwise the first code found is returned, or an empty string if nothing
                // matched.
                if (SaveList.Count > 0)
                {
                    return SaveNewList[Savelastcount].ToString();
                }
                else
                {
                    if (SaveNewList.Count == 0)
                        return "";
                    else
                        return SaveNewList[0].ToString();
                }
            }
            else
                return "";
        }

        /// <summary>
        /// 根据物品名称自动带出税收代码 金税盘
        /// </summary>
        /// <param name="InputMatName"></param>
        /// <param name="InputSlv"></param>
        /// <param name="InputTaxCodeds"></param>
        /// <returns></returns>
        public static string GetMatTaxCodeTOMat(string InputMatName, string InputSlv, DataSet InputTaxCodeds)
        {
            string TaxCodeValue = "";
            int icount = 1; int lastcount = 1;
            int SaveCouni = 0;
            int Savelastcount = 0;
            ArrayList SaveList = new ArrayList();
            ArrayList SaveNewList = new ArrayList();
            if (InputTaxCodeds.Tables.Count > 0)
            {
                if (InputTaxCodeds.Tables[0].Rows.Count > 0)
                {
                    ArrayList MatList = ArrayText(InputMatName);
                    for (int i = 0; i < MatList.Count; i++)
                    {
                        // Uses the same counting as GetMatTaxCode but on the first table of a
                        // DataSet, also requires the 税率 column to equal InputSlv, and returns the
                        // 编码 column. A DataSet with no tables or no rows returns an empty string.
                        DataRow[] dr = InputTaxCodeds.Tables[0].Select(string.Format("物品关键字 like '%{0}%' and 税率='{1}'", MatList[i].ToString(), InputSlv));
                        foreach (DataRow tabledr in dr)
                        {
                            string FullString = tabledr["编码"].ToString();
                            if (!SaveNewList.Contains(FullString))
                            {
                                SaveNewList.Add(FullString);
                            }
                            else
                            {
                                int SaveIndex = SaveNewList.IndexOf(FullString);
                                if (SaveList.Contains(SaveIndex))
                                {
                                    icount++;
                                    SaveCouni = SaveIndex;
                                }
                                if (icount > lastcount)
                                {
                                    lastcount = icount;
                                    Savelastcount = SaveCouni;
                                }
                                SaveList.Add(SaveIndex);
                            }
                        }
                    }
                    if (SaveList.Count > 0)
                    {
                        return SaveNewList[Savelastcount].ToString();
                    }
                    else
                    {
                        if (SaveNewList.Count == 0)
                            return "";
                        else
                            return SaveNewList[0].ToString();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 用于返回
        /// </summary>
        /// <param name="InputMatName"></param>
        /// <returns></returns>
        public static ArrayList ArrayText(string InputText)
        {
            string SaveText = "";
            ArrayList SaveList = new ArrayList();
            // Collects overlapping pairs of adjacent characters above code 127, for example
            // characters X, Y and Z give "XY" and "YZ". A non-ASCII character followed by an ASCII
            // one, or standing last, forms no pair, and ASCII characters are skipped.
            for (int i = 0; i < InputText.Length; i++)
            {
                if (InputText[i] > 127)
                {
                    SaveText = InputText[i].ToString();
                    if (i + 1 < InputText.Length)
                    {
                        string str = InputText[i].ToString();
                        if (InputText[i + 1] > 127)
                        {
                            SaveText += InputText[i + 1];
                            SaveList.Add(SaveText);
                            SaveText = "";
                            continue;
                        }
                        else
                            continue;
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            return SaveList;
        }

        /// <summary>
        /// 杀防共享锁的程序反汇编
        /// </summary>
        /// <param name="InputText"></param>
        /// <returns></returns>
        public static bool FFZF(string InputText)
        {
            // Returns false when the trimmed text contains a single quote, a semicolon, or one of
            // the lowercase words update, delete, drop, insert or sys; otherwise it returns true.
            // These are case-sensitive substring tests, so a word such as "system" also gives
            // false.
            if (InputText.Trim().Contains("'") || InputText.Trim().Contains("update") || InputText.Trim().Contains("delete") || InputText.Trim().Contains("drop") || InputText.Trim().Contains("insert") || InputText.Trim().Contains("sys") || InputText.Trim().Contains(";"))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// 获取Aos应用程序
        /// </summary>
        /// <returns></returns>
        public static List<string> GetListAosService()
        {
            List<string> ListValue = new List<string>();
            ServiceController[] allServices;
            try
            {
                // If the service list cannot be read, an empty list is returned instead of an
                // exception.
                allServices = ServiceController.GetServices();
            }
            catch (Exception ex)
            {
                return ListValue;
            }
            foreach (ServiceController sc in allServices)
            {
                try
                {
                    string SeName = sc.ServiceName;//服务名
                    // Keeps only services whose names exactly equal one of three fixed names; any
                    // error while reading a service ends the scan and returns the names found so
                    // far.
                    if (SeName == "AAS")
                    {
                        ListValue.Add(SeName);
                    }
                    else if (SeName == "AASA3")
                    {
                        ListValue.Add(SeName);
                    }
                    else if (SeName == "AASA6")
                    {
                        ListValue.Add(SeName);
                    }
                }
                catch (Exception ex)
                {
                    return ListValue;
                }
            }
            return ListValue;
        }

        /// <summary>
        /// 获取三款应用程序版本号
        /// </summary>
        /// <returns></returns>
        public static List<string> GetListRegService()
        {
            List<string> ListValue = new List<string>();
            try
            {
                // Reads the VERSION value under three subkeys of Parmert.GetRegHKEY and adds the
                // non-empty ones in a fixed order. The list does not say which subkey a value came
                // from, so positions shift when one is missing. Any exception returns what has
                // been collected so far.
                string A3Exe = isnullTostring(PubMethod.OperateRegist.ReadRegistry(Parmert.GetRegHKEY + "\\A3", "VERSION"));
                if (A3Exe != "")
                {
                    ListValue.Add(A3Exe);
                }
                else
                {
                }
                string A6Exe = isnullTostring(PubMethod.OperateRegist.ReadRegistry(Parmert.GetRegHKEY + "\\A6", "VERSION"));
                if (A6Exe != "")
                {
                    ListValue.Add(A6Exe);
                }
                else
                {
                }

                string A6NewExe = isnullTostring(PubMethod.OperateRegist.ReadRegistry(Parmert.GetRegHKEY + "\\A6 2008", "VERSION"));
                if (A6NewExe != "")
                {
                    ListValue.Add(A6NewExe);
                }
                else
                {
                }
                return ListValue;
            }
            catch (Exception ex)
            {
                return ListValue;
            }
        }

        /// <summary>
        /// 获取应用软件目录
        /// </summary>
        /// <param name="InputSoftName"></param>
        /// <returns></returns>
        public static string GetSoftInstallPath(string InputSoftName)
        {
            string ListValue = "";
            try
            {
                // Maps each of the three data names produced by GetListRegData to its registry
                // subkey and returns that subkey's INSTALL_PATH. An unknown name, a missing value
                // or an error gives an empty string.
                if (InputSoftName == "A3DATA")
                {
                    string A3Exe = isnullTostring(PubMethod.OperateRegist.ReadRegistry(Parmert.GetRegHKEY + "\\A3", "INSTALL_PATH"));
                    if (A3Exe != "")
                    {
                        ListValue = A3Exe;
                    }
                    else
                    {
                        ListValue = "";
                    }
                }
                if (InputSoftName == "A6DATA")
                {
                    string A6Exe = isnullTostring(PubMethod.OperateRegist.ReadRegistry(Parmert.GetRegHKEY + "\\A6", "INSTALL_PATH"));
                    if (A6Exe != "")
                    {
                        ListValue = A6Exe;
                    }
                    else
                    {
                        ListValue = "";
                    }
                }
                if (InputSoftName == "AIDATA")
                {
                    string A6NewExe = isnullTostring(PubMethod.OperateRegist.ReadRegistry(Parmert.GetRegHKEY + "\\A6 2008", "INSTALL_PATH"));
                    if (A6NewExe != "")
                    {
                        ListValue = A6NewExe;
                    }
                    else
                    {
                        ListValue = "";
                    }
                }
                return ListValue;
            }
            catch (Exception ex)
            {
                return ListValue;
            }
        }

        /// <summary>
        /// 获取几个数据库名
        /// </summary>
        /// <returns></returns>
        public static List<string> GetListRegData()
        {
            List<string> ListValue = new List<string>();
            try
            {
                // Returns a fixed data name for every subkey that has a non-empty VERSION value;
                // these are the names GetSoftInstallPath accepts.
                string A3Exe = isnullTostring(PubMethod.OperateRegist.ReadRegistry(Parmert.GetRegHKEY + "\\A3", "VERSION"));
                if (A3Exe != "")
                {
                    ListValue.Add("A3DATA");
                }
                else
                {
                }
                string A6Exe = isnullTostring(PubMethod.OperateRegist.ReadRegistry(Parmert.GetRegHKEY + "\\A6", "VERSION"));
                if (A6Exe != "")
                {
                    ListValue.Add("A6DATA");
                }
                else
                {
                }

                string A6NewExe = isnullTostring(PubMethod.OperateRegist.ReadRegistry(Parmert.GetRegHKEY + "\\A6 2008", "VERSION"));
                if (A6NewExe != "")
                {
                    ListValue.Add("AIDATA");
                }
                else
                {
                }
                return ListValue;
            }
            catch (Exception ex)
            {
                return ListValue;
            }
        }

        /// <summary>
        /// 判断地址是否可以Ping通
        /// </summary>
        /// <param name="url"></param>
        public static bool check(string url)
        {
            try
            {
                Ping ping1 = new Ping();
                // Uses Ping.Send's default timeout. Only a Success reply gives true; a host name
                // that cannot be resolved throws, which is caught and gives false.
                PingReply pr = ping1.Send(url);
                if (pr.Status == IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取系统类型
        /// </summary>
        /// <returns></returns>
        public static string GetSystemType()
        {
            try
            {
                String addressWidth = "";
                // Reads SystemType from the WMI class Win32_ComputerSystem; with several instances
                // the last one wins, and any WMI failure gives "unknow".
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    addressWidth = mo["SystemType"].ToString();
                }
                moc = null;
                mc = null;
                return addressWidth;
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>
        /// 获取注册机32-64
        /// </summary>
        /// <param name="InputType"></param>
        /// <returns></returns>
        public static string GetReg(string WinSysType)
        {
            // Decides by the first three characters of the system type in lowercase: "x64" gives
            // the 32-bit registry view path under WOW6432Node, "x86" gives the plain SOFTWARE
            // path, and anything else, including "unknow", gives an empty string. A system type
            // shorter than three characters makes Substring throw, and the WinSysType argument is
            // not used.
            if (GetSystemType().ToLower().Substring(0, 3) == "x64")
            {
                return "SOFTWARE\\WOW6432Node\\Alritec";
            }
            else if (GetSystemType().ToLower().Substring(0, 3) == "x86")
            {
                return "SOFTWARE\\Alritec";
            }
            else
                return "";
        }
    }
}
