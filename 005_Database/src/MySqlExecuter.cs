/*
 * Runs single MySQL statements, each on a new connection that the using blocks dispose.
 * ExecuteScalar returns the first column of the first row, or null on error. ExecuteSQL returns 0
 * or -1. Both clear the static LastException on success, or store the error and log the SQL with
 * it. That field holds the outcome of whichever call ended last, across both methods and all
 * callers. MakeCommand is shared with MySqlDatabase.
 */
namespace Database
{
    using Loglib.LogWriter;
    using MySql.Data.MySqlClient;
    using System;

    /// <summary>
    /// The MySQL twin of SqlExecuter: each call opens and closes its own connection; 0 = success,
    /// -1 = failure with the error in LastException.
    /// </summary>
    public class MySqlExecuter
    {
        /// <summary>
        /// Static, so shared by every caller; null after a successful call.
        /// </summary>
        private static Exception m_LastException;

        public static object ExecuteScalar(string CnString, string SqlString)
        {
            // The null argument reaches MakeCommand as a null array, so the command gets no
            // parameters.
            return ExecuteScalar(CnString, SqlString, null);
        }

        public static object ExecuteScalar(string CnString, string SqlString, params MySqlParameter[] cmdParms)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(CnString))
                using (MySqlCommand command = MakeCommand(connection, SqlString, cmdParms))
                {
                    connection.Open();
                    // A null result can also mean the query returned no rows; only LastException
                    // tells this apart from a failure.
                    object obj = command.ExecuteScalar();
                    m_LastException = null;
                    return obj;
                }
            }
            catch (Exception exception)
            {
                m_LastException = exception;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
                return null;
            }
        }

        public static int ExecuteSQL(string CnString, string SqlString)
        {
            return ExecuteSQL(CnString, SqlString, null);
        }

        public static int ExecuteSQL(string CnString, string SqlString, params MySqlParameter[] cmdParms)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(CnString))
                using (MySqlCommand command = MakeCommand(connection, SqlString, cmdParms))
                {
                    connection.Open();
                    // The affected-row count is discarded, so a statement that changes zero rows
                    // still returns 0.
                    command.ExecuteNonQuery();
                    m_LastException = null;
                    return 0;
                }
            }
            catch (Exception exception)
            {
                m_LastException = exception;
                Log.WriteLog("SqlString:" + SqlString, LogType.DebugWarning);
                Log.WriteLog(exception, LogType.DebugWarning);
                return -1;
            }
        }

        internal static MySqlCommand MakeCommand(MySqlConnection connection, string SqlString, MySqlParameter[] cmdParms)
        {
            MySqlCommand command = new MySqlCommand(SqlString, connection);
            // Null means the statement takes no parameters.
            if (cmdParms != null)
            {
                command.Parameters.AddRange(cmdParms);
            }
            return command;
        }

        public static Exception LastException
        {
            get { return m_LastException; }
            // The setter lets callers clear or replace the stored error themselves.
            set { m_LastException = value; }
        }
    }
}
