/*
 * Checks the MySQL helper against the test database that App.Reset(false) rebuilds before each
 * test. Reads return a DataSet that keeps column aliases, scalars keep the provider's types,
 * commands return the affected row count, and errors reach the caller as MySqlException.
 */
using System.Data;
using MySqlConnector;
using PubDbMethod;
using Xunit;

namespace Tests
{
    public class MysqlOperateTests
    {
        public MysqlOperateTests()
        {
            App.Reset(false);
        }

        [Fact]
        public void QueriesReadTheAliasesScalarsAndChanges()
        {
            DataSet data = MysqlOperate.getmysqldata("select ServiceName as 运维工程师姓名,ServiceQQ from IT_YQZS_ServiceInfo where ServiceProvice='郑州'");
            Assert.Equal("运维工程师姓名", data.Tables[0].Columns[0].ColumnName);
            Assert.Equal("李工", data.Tables[0].Rows[0]["运维工程师姓名"]);
            // count(*) comes back as a long, hence 2L; the update touches exactly one row.
            Assert.Equal(2L, MysqlOperate.getmysqlScalar("select count(*) from IT_YQZS_Exp"));
            Assert.Equal(1, MysqlOperate.getmysqlcom("update IT_YQZS_Exp set ExpStatue='在线' where Expid='E02'"));
            Assert.Equal("在线", MysqlOperate.getmysqlScalar("select ExpStatue from IT_YQZS_Exp where Expid='E02'"));
        }

        [Fact]
        public void ParameterValuesKeepQuotesAndBackslashes()
        {
            // Values bind to @p0 onward, so a quote and a trailing backslash round-trip unchanged
            // through insert, count and select.
            MysqlOperate.getmysqlcom("insert into IT_YQZS_DiskID values (@p0)", "O'Brien\\");
            Assert.Equal(1L, MysqlOperate.getmysqlScalar("select count(*) from IT_YQZS_DiskID where IT_YQZS_DiskID=@p0", "O'Brien\\"));
            Assert.Equal("O'Brien\\", MysqlOperate.getmysqldata("select * from IT_YQZS_DiskID where IT_YQZS_DiskID=@p0", "O'Brien\\").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void ABadStatementReachesTheCaller()
        {
            Assert.Throws<MySqlException>(() => MysqlOperate.getmysqldata("select * from IT_YQZS_None"));
        }
    }
}
