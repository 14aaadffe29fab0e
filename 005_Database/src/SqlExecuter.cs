/*
 * Runs one-off SQL statements against a connection string, opening and disposing a fresh
 * connection for each call, and reports failures through return values instead of exceptions.
 * Every catch block stores the exception in the static m_LastException, which all callers and
 * threads share, and writes the SQL text and the exception to the debug log. The parameterized
 * overloads hand the work to SqlHelper and clear m_LastException on success. The plain-text
 * overloads build their own SqlCommand and leave any earlier value in place. A private variant
 * runs a statement and then records it in S_U_OPERATELOG on the same connection.
 */
namespace Database
{
    using Loglib.LogWriter;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Threading;

    public class SqlExecuter
    {
        /// <summary>
        /// Holds the most recent failure from any method in this class. Because it is static, a
        /// call on one thread can overwrite the value before another thread reads it.
        /// </summary>
        private static Exception m_LastException;
        private static readonly object m_SyncRoot = new object();

        /// <summary>
        /// Writes one audit row through SqlHelper on its own connection. Any exception is swallowed
        /// without touching m_LastException or the debug log, so the caller never sees a failed log
        /// write.
        /// </summary>
        private static void AddOperateLog(string CnString, string SqlString, string OPType, string OPTable, string OPDesc, string LoginUser, string MachIP, string MachName)
        {
            try
            {
                // The timestamp comes from the server's GETDATE(), not the client clock. Every
                // other column is bound as an NVarChar parameter.
                string cmdText = "INSERT INTO S_U_OPERATELOG (OPERATION, OUSER, ODATE,OPTYPE, OPTABLE, OPDESC, OPIP,OPMACHNAME) VALUES(@OPERATION,@OUSER, GETDATE(), @OPTYPE, @OPTABLE, @OPDESC, @OPIP, @OPMACHNAME)";
                SqlParameter[] commandParameters = new SqlParameter[] { new SqlParameter("@OPERATION", SqlDbType.NVarChar), new SqlParameter("@OUSER", SqlDbType.NVarChar), new SqlParameter("@OPTYPE", SqlDbType.NVarChar), new SqlParameter("@OPTABLE", SqlDbType.NVarChar), new SqlParameter("@OPDESC", SqlDbType.NVarChar), new SqlParameter("@OPIP", SqlDbType.NVarChar), new SqlParameter("@OPMACHNAME", SqlDbType.NVarChar) };
                // Only the first 1000 characters of the statement are stored. For example, a
                // 1500-character statement is logged as characters 0 to 999.
                if (SqlString.Length > 0x3e8)
                {
                    SqlString = SqlString.Substring(0, 0x3e8);
                }
                commandParameters[0].Value = SqlString;
                commandParameters[1].Value = LoginUser;
                commandParameters[2].Value = OPType;
                commandParameters[3].Value = OPTable;
                commandParameters[4].Value = OPDesc;
                commandParameters[5].Value = MachIP;
                commandParameters[6].Value = MachName;
                SqlHelper.ExecuteNonQuery(CnString, CommandType.Text, cmdText, commandParameters);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns null on failure; the connection is disposed on both success and failure.
        /// </summary>
        public static object ExecuteScalar(string CnString, string SqlString)
        {
            object obj2;
            SqlConnection connection = null;
            try
            {
                connection = new SqlConnection(CnString);
                connection.Open();
                SqlCommand command = new SqlCommand(SqlString, connection);
                // ExecuteScalar yields the first column of the first row, and null when the query
                // returns no rows, so a null result alone does not mean failure. This overload
                // does not clear m_LastException on success, so an earlier value may still be
                // there.
                obj2 = command.ExecuteScalar();
                command.Dispose();
            }
            catch (Exception exception)
            {
                m_LastException = exception;
                obj2 = null;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            finally
            {
                // The null check covers a throw from the SqlConnection constructor, for example a
                // malformed connection string, where nothing was assigned.
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            return obj2;
        }

        /// <summary>
        /// SqlHelper binds cmdParms. Because m_LastException is cleared on success, a null result
        /// with a null LastException means an empty result set.
        /// </summary>
        public static object ExecuteScalar(string CnString, string SqlString, params SqlParameter[] cmdParms)
        {
            object obj2;
            try
            {
                obj2 = SqlHelper.ExecuteScalar(CnString, CommandType.Text, SqlString, cmdParms);
                m_LastException = null;
            }
            catch (Exception exception)
            {
                m_LastException = exception;
                obj2 = null;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            return obj2;
        }

        /// <summary>
        /// Returns 0 on success and -1 on failure, never the affected row count.
        /// </summary>
        public static int ExecuteSQL(string CnString, string SqlString)
        {
            int num = 0;
            // The connection is built outside the try, so an exception from the constructor
            // reaches the caller instead of becoming -1.
            SqlConnection connection = new SqlConnection(CnString);
            try
            {
                connection.Open();
                SqlCommand command = new SqlCommand(SqlString, connection);
                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception exception)
            {
                m_LastException = exception;
                num = -1;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
            return num;
        }

        /// <summary>
        /// The row count from SqlHelper is discarded; only 0 or -1 comes back.
        /// </summary>
        public static int ExecuteSQL(string CnString, string SqlString, params SqlParameter[] cmdParms)
        {
            int num = 0;
            try
            {
                SqlHelper.ExecuteNonQuery(CnString, CommandType.Text, SqlString, cmdParms);
                m_LastException = null;
            }
            catch (Exception exception)
            {
                m_LastException = exception;
                num = -1;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            return num;
        }

        /// <summary>
        /// Runs SqlString, then inserts an audit row on the same connection with no transaction. If
        /// the statement fails, no audit row is written. If only the audit insert fails, the
        /// statement has already taken effect, yet -1 is returned.
        /// </summary>
        private static int ExecuteSQL(string CnString, string SqlString, string OPType, string OPTable, string LoginUser, string MachIP, string MachName)
        {
            int num = 0;
            SqlConnection connection = null;
            try
            {
                connection = new SqlConnection(CnString);
                connection.Open();
                SqlCommand cmd = new SqlCommand(SqlString, connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                string cmdText = "INSERT INTO S_U_OPERATELOG (OPERATION, OUSER, ODATE,OPTYPE, OPTABLE, OPDESC, OPIP,OPMACHNAME) VALUES(@OPERATION,@OUSER, GETDATE(), @OPTYPE, @OPTABLE, @OPDESC, @OPIP, @OPMACHNAME)";
                cmd = new SqlCommand(cmdText, connection);
                SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@OPERATION", SqlDbType.NVarChar), new SqlParameter("@OUSER", SqlDbType.NVarChar), new SqlParameter("@OPTYPE", SqlDbType.NVarChar), new SqlParameter("@OPTABLE", SqlDbType.NVarChar), new SqlParameter("@OPDESC", SqlDbType.NVarChar), new SqlParameter("@OPIP", SqlDbType.NVarChar), new SqlParameter("@OPMACHNAME", SqlDbType.NVarChar) };
                // Truncation reassigns SqlString, so if the audit insert fails afterwards, the
                // catch block logs the shortened text.
                if (SqlString.Length > 0x3e8)
                {
                    SqlString = SqlString.Substring(0, 0x3e8);
                }
                cmdParms[0].Value = SqlString;
                cmdParms[1].Value = LoginUser;
                cmdParms[2].Value = OPType;
                cmdParms[3].Value = OPTable;
                // Only the three literal OPType values below produce a description, each built
                // around OPTable. Any other value stores an empty description.
                switch (OPType)
                {
                    case "添加":
                        cmdParms[4].Value = "向" + OPTable + "添加记录";
                        break;
                    case "删除":
                        cmdParms[4].Value = "删除" + OPTable + "中的记录";
                        break;
                    case "修改":
                        cmdParms[4].Value = "修改" + OPTable + "中的记录";
                        break;
                    default:
                        cmdParms[4].Value = "";
                        break;
                }
                cmdParms[5].Value = MachIP;
                cmdParms[6].Value = MachName;
                foreach (SqlParameter parameter in cmdParms)
                {
                    cmd.Parameters.Add(parameter);
                }
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception exception)
            {
                m_LastException = exception;
                num = -1;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            return num;
        }

        /// <summary>
        /// Only the setter writes under m_SyncRoot. The getter and the catch blocks above use the
        /// field directly.
        /// </summary>
        public static Exception LastException
        {
            get
            {
                return m_LastException;
            }
            set
            {
                object obj2 = m_SyncRoot;
                bool lockTaken = false;
                try
                {
                    // Passing lockTaken lets the finally block release the lock only if it was
                    // actually acquired.
                    Monitor.Enter(obj2 = m_SyncRoot, ref lockTaken);
                    m_LastException = value;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(obj2);
                    }
                }
            }
        }
    }
}
