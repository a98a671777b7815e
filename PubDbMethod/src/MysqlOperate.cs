/*
 * Runs parameterized MySQL statements. Each public method opens a new connection from the
 * MysqlConnect connection string, builds a command whose values bind to @p0, @p1 and so on in
 * order, and runs it. The connection is closed when its using block ends, so no state is kept
 * between calls. Exceptions from opening or executing reach the caller unchanged.
 */
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace PubDbMethod
{
    /// <summary>
    /// MySQL数据访问：连接串取自运行程序配置文件中的 MysqlConnect，错误交给调用者处理。
    /// 参数值依次对应SQL中的 @p0、@p1 ……
    /// </summary>
    public static class MysqlOperate
    {
        private static MySqlCommand CreateCommand(MySqlConnection conn, string sql, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }

        private static MySqlConnection Open()
        {
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["MysqlConnect"].ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 查询，结果在 Tables[0]
        /// </summary>
        public static DataSet getmysqldata(string sql, params object[] values)
        {
            using (MySqlConnection conn = Open())
            {
                DataSet ds = new DataSet();
                // Fill runs while the connection is still open, and the DataSet keeps its rows
                // after the using block closes the connection.
                new MySqlDataAdapter(CreateCommand(conn, sql, values)).Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public static object getmysqlScalar(string sql, params object[] values)
        {
            using (MySqlConnection conn = Open())
            {
                return CreateCommand(conn, sql, values).ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行SQL，返回受影响的行数
        /// </summary>
        public static int getmysqlcom(string sql, params object[] values)
        {
            using (MySqlConnection conn = Open())
            {
                return CreateCommand(conn, sql, values).ExecuteNonQuery();
            }
        }
    }
}
