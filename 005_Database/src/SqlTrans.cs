/*
 * Wraps one SqlConnection and one SqlTransaction so that a series of statements, optionally with
 * audit rows in S_U_OPERATELOG, commit or roll back together. The expected order is BeginTrans,
 * then any ExecuteSQL, ExecuteScalar or AddOperateLog calls, then CommitTrans or RollbackTrans. A
 * non-null m_Conn is what marks a transaction as open. The execution methods do not throw for SQL
 * errors: they return status codes or null and store the exception in this instance's
 * m_LastException. Parameterized calls go through PrepareCommand, which rebinds empty parameter
 * values as DBNull.
 */
namespace Database
{
    using Loglib.LogWriter;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    public class SqlTrans : Trans
    {
        /// <summary>
        /// Set by BeginTrans and cleared by a successful CommitTrans or by RollbackTrans. The other
        /// methods test this field, not m_Trans, to decide whether a transaction is open.
        /// </summary>
        private SqlConnection m_Conn;
        private SqlTransaction m_Trans;

        /// <summary>
        /// Inserts the audit row inside the current transaction, so RollbackTrans discards it
        /// together with the work it describes. With no open transaction the call does nothing and
        /// reports nothing. A failure is visible only through LastException.
        /// </summary>
        public override void AddOperateLog(string SqlString, string OPType, string OPTable, string OPDesc, string LoginUser, string MachIP, string MachName)
        {
            string cmdText;
            SqlCommand cmd;
            SqlParameter[] cmdParms;
            if (this.m_Conn != null)
            {
                try
                {
                    cmdText = "INSERT INTO S_U_OPERATELOG (OPERATION, OUSER, ODATE,OPTYPE, OPTABLE, OPDESC, OPIP,OPMACHNAME) VALUES(@OPERATION,@OUSER, GETDATE(), @OPTYPE, @OPTABLE, @OPDESC, @OPIP, @OPMACHNAME)";
                    cmd = new SqlCommand(cmdText, this.m_Conn, this.m_Trans);
                    cmdParms = new SqlParameter[] { new SqlParameter("@OPERATION", SqlDbType.NVarChar), new SqlParameter("@OUSER", SqlDbType.NVarChar), new SqlParameter("@OPTYPE", SqlDbType.NVarChar), new SqlParameter("@OPTABLE", SqlDbType.NVarChar), new SqlParameter("@OPDESC", SqlDbType.NVarChar), new SqlParameter("@OPIP", SqlDbType.NVarChar), new SqlParameter("@OPMACHNAME", SqlDbType.NVarChar) };
                    if (SqlString.Length > 0x3e8)
                    {
                        SqlString = SqlString.Substring(0, 0x3e8);
                    }
                    cmdParms[0].Value = SqlString;
                    cmdParms[1].Value = LoginUser;
                    cmdParms[2].Value = OPType;
                    cmdParms[3].Value = OPTable;
                    cmdParms[4].Value = OPDesc;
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
                    this.m_LastException = exception;
                    Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                    Log.WriteLog(exception, LogType.DebugWarning);
                }
            }
        }

        /// <summary>
        /// Returns false if this instance already has an open transaction, which is left untouched.
        /// It also returns false if the connection cannot be opened; m_Conn is then reset, so a
        /// later BeginTrans can try again.
        /// </summary>
        public override bool BeginTrans(string CnString, IsolationLevel Level)
        {
            this.m_LastException = null;
            if (this.m_Conn != null)
            {
                return false;
            }
            this.m_Conn = new SqlConnection(CnString);
            try
            {
                this.m_Conn.Open();
            }
            catch (Exception exception)
            {
                this.m_Conn = null;
                this.m_LastException = exception;
                Log.WriteLog(exception, LogType.DebugWarning);
                return false;
            }
            // BeginTransaction sits outside the try, so an exception from it propagates to the
            // caller rather than producing false.
            this.m_Trans = this.m_Conn.BeginTransaction(Level, "Trans");
            return true;
        }

        /// <summary>
        /// Returns false when no transaction is open. If Commit throws, m_Conn and m_Trans stay set
        /// and false is returned, so the caller can still call RollbackTrans to close the
        /// connection.
        /// </summary>
        public override bool CommitTrans()
        {
            this.m_LastException = null;
            if (this.m_Conn == null)
            {
                return false;
            }
            try
            {
                this.m_Trans.Commit();
                this.m_Conn.Close();
                this.m_Trans = null;
                this.m_Conn = null;
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                Log.WriteLog(exception, LogType.DebugWarning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a boxed 1 when no transaction is open, which cannot be told apart from a query
        /// whose result is 1. Returns null on failure, and also when the query yields no rows.
        /// </summary>
        public override object ExecuteScalar(string SqlString)
        {
            object obj2 = 0;
            if (this.m_Conn == null)
            {
                return 1;
            }
            try
            {
                SqlCommand command = new SqlCommand(SqlString, this.m_Conn, this.m_Trans);
                obj2 = command.ExecuteScalar();
                command.Dispose();
                return obj2;
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                obj2 = null;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            return obj2;
        }

        /// <summary>
        /// Not an override. Binds cmdParms through PrepareCommand and clears the command's
        /// collection afterwards, because a SqlParameter can belong to only one collection and the
        /// caller may reuse the same objects in another command.
        /// </summary>
        public object ExecuteScalar(string SqlString, SqlParameter[] cmdParms)
        {
            object obj2 = 0;
            if (this.m_Conn == null)
            {
                return 1;
            }
            try
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, this.m_Conn, this.m_Trans, CommandType.Text, SqlString, cmdParms);
                obj2 = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                obj2 = null;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            return obj2;
        }

        /// <summary>
        /// Status codes: 0 success, 1 no open transaction, 2 statement failed. A failure does not
        /// roll back; the transaction stays open for the caller to commit or roll back.
        /// </summary>
        public override int ExecuteSQL(string SqlString)
        {
            int num = 0;
            if (this.m_Conn == null)
            {
                return 1;
            }
            try
            {
                SqlCommand command = new SqlCommand(SqlString, this.m_Conn, this.m_Trans);
                command.ExecuteNonQuery();
                command.Dispose();
                return num;
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                num = 2;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            return num;
        }

        public int ExecuteSQL(string SqlString, SqlParameter[] cmdParms)
        {
            int num = 0;
            if (this.m_Conn == null)
            {
                return 1;
            }
            try
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, this.m_Conn, this.m_Trans, CommandType.Text, SqlString, cmdParms);
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return num;
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                num = 2;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            return num;
        }

        /// <summary>
        /// Runs the statement and its audit row in the same transaction, so both commit or roll
        /// back together. If the statement fails, the audit insert is skipped and 2 is returned.
        /// </summary>
        public override int ExecuteSQL(string SqlString, string OPType, string OPTable, string LoginUser, string MachIP, string MachName)
        {
            int num = 0;
            if (this.m_Conn == null)
            {
                return 1;
            }
            try
            {
                SqlCommand cmd = new SqlCommand(SqlString, this.m_Conn, this.m_Trans);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                string cmdText = "INSERT INTO S_U_OPERATELOG (OPERATION, OUSER, ODATE,OPTYPE, OPTABLE, OPDESC, OPIP,OPMACHNAME) VALUES(@OPERATION,@OUSER, GETDATE(), @OPTYPE, @OPTABLE, @OPDESC, @OPIP, @OPMACHNAME)";
                cmd = new SqlCommand(cmdText, this.m_Conn, this.m_Trans);
                SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@OPERATION", SqlDbType.NVarChar), new SqlParameter("@OUSER", SqlDbType.NVarChar), new SqlParameter("@OPTYPE", SqlDbType.NVarChar), new SqlParameter("@OPTABLE", SqlDbType.NVarChar), new SqlParameter("@OPDESC", SqlDbType.NVarChar), new SqlParameter("@OPIP", SqlDbType.NVarChar), new SqlParameter("@OPMACHNAME", SqlDbType.NVarChar) };
                if (SqlString.Length > 0x3e8)
                {
                    SqlString = SqlString.Substring(0, 0x3e8);
                }
                cmdParms[0].Value = SqlString;
                cmdParms[1].Value = LoginUser;
                cmdParms[2].Value = OPType;
                cmdParms[3].Value = OPTable;
                // OPDESC is built from the same three literal OPType values as in SqlExecuter; any
                // other value gives an empty string.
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
                return num;
            }
            catch (Exception exception)
            {
                this.m_LastException = exception;
                num = 2;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
            }
            return num;
        }

        /// <summary>
        /// Does nothing when no transaction is open. The finally block closes the connection and
        /// clears both fields even if Rollback throws. That exception then propagates and is not
        /// stored in LastException.
        /// </summary>
        public override void RollbackTrans()
        {
            if (this.m_Conn != null)
            {
                try
                {
                    this.m_Trans.Rollback();
                }
                finally
                {
                    this.m_Conn.Close();
                    this.m_Trans = null;
                    this.m_Conn = null;
                }
            }
        }

        /// <summary>
        /// Returns the open connection, or null when none is open. A command a caller builds on it
        /// must also be given the Trans value, because SqlClient rejects commands on a connection
        /// with a pending local transaction unless they carry it.
        /// </summary>
        public SqlConnection Conn
        {
            get
            {
                return this.m_Conn;
            }
        }

        public SqlTransaction Trans
        {
            get
            {
                return this.m_Trans;
            }
        }

        /// <summary>
        /// Binds cmdParms to cmd. A parameter whose Value is null or prints as an empty string is
        /// not added itself; a new parameter with the same name and DBNull.Value is added after all
        /// the non-empty ones instead. For example, Value 0 is kept because it prints as "0", while
        /// Value "" is sent as NULL.
        /// </summary>
        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
        {
            IDictionary<string, DBNull> emptyParms = new Dictionary<string, DBNull>();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    if (parameter.Value != null && parameter.Value.ToString().Length > 0)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                    else
                    {
                        // If two empty-valued parameters share a name, Dictionary.Add throws
                        // ArgumentException, which the calling method catches and reports as a
                        // failure.
                        emptyParms.Add(parameter.ParameterName, DBNull.Value);
                    }
                }
                foreach (KeyValuePair<string, DBNull> pair in emptyParms)
                {
                    // AddWithValue infers the type from DBNull, so the original parameter's
                    // declared SqlDbType, size and direction are not carried over.
                    cmd.Parameters.AddWithValue(pair.Key, pair.Value);
                }
            }
            // Appends an Int parameter named ReturnValue with ReturnValue direction on every call.
            // The callers in this class clear it without reading it.
            cmd.Parameters.Add(new SqlParameter("ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null));
        }
    }
}
