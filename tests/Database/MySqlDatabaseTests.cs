/*
 * Checks the shared database helpers against the test database: a parameterised insert read back
 * through ExecuteScalar, MySqlRecordset and a data reader; the failure codes and LastException
 * each helper gives for a missing table; and SqlExecuter's result when no server answers.
 */
using System;
using Database;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests.Database
{
    public class MySqlDatabaseTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the table is ensured before every test, and
        /// "if not exists" keeps reruns from failing.
        /// </summary>
        public MySqlDatabaseTests()
        {
            Assert.Equal(0, MySqlExecuter.ExecuteSQL(Db.CnString, "create table if not exists t_dbtest (ID int auto_increment primary key, Name varchar(50))"));
        }

        [Fact]
        public void ParameterisedInsertIsReadBackByScalarRecordsetAndReader()
        {
            // A GUID-based name picks out this test's row even though earlier runs leave rows in
            // t_dbtest.
            string name = "名" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int ret = MySqlExecuter.ExecuteSQL(Db.CnString, "insert into t_dbtest (Name) values (?Name)", new MySqlParameter("?Name", name));
            Assert.Equal(0, ret);

            object id = MySqlExecuter.ExecuteScalar(Db.CnString, "select ID from t_dbtest where Name=?Name", new MySqlParameter("?Name", name));
            Assert.NotNull(id);

            MySqlRecordset rs = new MySqlRecordset();
            // Open returns 0 on success and fills DataTable; the id goes into the SQL text as it
            // is.
            Assert.Equal(0, rs.Open("select * from t_dbtest where ID=" + id, Db.CnString));
            Assert.Equal(name, rs.DataTable.Rows[0]["Name"]);

            // The using block disposes the reader once the row has been read.
            using (MySqlDataReader reader = MySqlDatabase.GetDataReader("select Name from t_dbtest where ID=?ID", Db.CnString, new MySqlParameter("?ID", id)))
            {
                Assert.True(reader.Read());
                Assert.Equal(name, reader.GetString(0));
            }
        }

        [Fact]
        public void FailingStatementGivesItsCodeAndLastException()
        {
            // On failure ExecuteSQL returns -1 and keeps the exception in the static
            // LastException, whose message names the missing table.
            Assert.Equal(-1, MySqlExecuter.ExecuteSQL(Db.CnString, "insert into t_no_such_table values (1)", null));
            Assert.Contains("t_no_such_table", MySqlExecuter.LastException.Message);
            // ExecuteScalar and GetDataReader return null on failure instead of throwing.
            Assert.Null(MySqlExecuter.ExecuteScalar(Db.CnString, "select nothing from t_no_such_table"));
            Assert.Null(MySqlDatabase.GetDataReader("select * from t_no_such_table", Db.CnString));
            Assert.NotNull(MySqlDatabase.LastException);

            MySqlRecordset rs = new MySqlRecordset();
            // MySqlRecordset.Open reports the failure as 2, not -1, and leaves DataTable null.
            Assert.Equal(2, rs.Open("select * from t_no_such_table", Db.CnString));
            Assert.Null(rs.DataTable);
        }

        [Fact]
        public void SqlExecuterReportsAFailedConnection()
        {
            // The comma form gives the port in a SQL Server connection string; port 1 on the local
            // host is expected to refuse, and Connect Timeout=2 limits the wait to two seconds.
            const string unreachable = "Data Source=127.0.0.1,1;Initial Catalog=x;User ID=x;Password=x;Connect Timeout=2";
            Assert.Equal(-1, SqlExecuter.ExecuteSQL(unreachable, "select 1"));
            Assert.NotNull(SqlExecuter.LastException);
            Assert.Null(SqlExecuter.ExecuteScalar(unreachable, "select 1"));
        }
    }
}
