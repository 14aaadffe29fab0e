/*
 * Opens a MySQL reader for a query with optional parameters, building the command through
 * MySqlExecuter.MakeCommand. On success the connection stays open for the reader. On failure the
 * connection is disposed, the SQL and error are logged, the error is kept in LastException and
 * null is returned.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace Database
{
	/// <summary>The MySQL twin of SqlDatabase.GetDataReader.</summary>
	public class MySqlDatabase
	{
		private static Exception m_LastException;
		/// <summary>The reader owns its connection: closing the reader closes it. Null on failure.</summary>
		public static MySqlDataReader GetDataReader(string strSql, string cnString, params MySqlParameter[] cmdParms)
		{
			MySqlConnection connection = new MySqlConnection(cnString);
			try
			{
				MySqlCommand command = MySqlExecuter.MakeCommand(connection, strSql, cmdParms);
				connection.Open();
				// CloseConnection ties the connection's life to the reader, so the caller must
				// close or dispose the reader.
				MySqlDataReader dataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
				m_LastException = null;
				return dataReader;
			}
			catch (Exception ex)
			{
				connection.Dispose();
				m_LastException = ex;
				Loglib.LogWriter.Log.WriteLog("SqlString:" + strSql, Loglib.LogWriter.LogType.Error);
				Loglib.LogWriter.Log.WriteLog(ex, Loglib.LogWriter.LogType.Error);
			}
			return null;
		}
		public static Exception LastException
		{
			get { return m_LastException; }
		}
	}
}
