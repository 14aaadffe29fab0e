/*
 * Static SQL Server helpers that run text queries or stored procedures through SqlHelper and
 * return a reader, a DataTable or a single value. Each call catches its own exceptions. On failure
 * it stores the exception in the shared static m_LastException, logs the SQL text or procedure
 * name and then the exception, and returns null. A successful call resets m_LastException to null.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Database
{
	public class SqlDatabase
	{
		/// <summary>
		/// Chooses the direction for GetUpDownPrimaryValue: UP finds the next larger key and Down
		/// finds the next smaller one.
		/// </summary>
		public enum UpDownType
		{
			UP,
			Down
		}
		private Loglib.LogWriter.Log logWriter = new Loglib.LogWriter.Log();
		/// <summary>
		/// This field is static, so it holds one value shared by every caller and reflects only the
		/// last call that set it.
		/// </summary>
		private static Exception m_LastException;
		private static readonly object m_SyncRoot = new object();
		/// <summary>
		/// The reader comes from SqlHelper.ExecuteReader with CommandBehavior.CloseConnection, so
		/// it keeps its connection open until the caller closes the reader. On failure that
		/// connection is already closed and null is returned.
		/// </summary>
		public static SqlDataReader GetDataReader(string strSql, string cnString, params SqlParameter[] cmdParms)
		{
			try
			{
				SqlDataReader dataReader = SqlHelper.ExecuteReader(cnString, CommandType.Text, strSql, cmdParms);
				Database.SqlDatabase.m_LastException = null;
				return dataReader;
			}
			catch (Exception ex)
			{
				Database.SqlDatabase.m_LastException = ex;
				Loglib.LogWriter.Log.WriteLog("SqlString:" + strSql, Loglib.LogWriter.LogType.Error);
				Loglib.LogWriter.Log.WriteLog(ex, Loglib.LogWriter.LogType.Error);
			}
			return null;
		}
		public static DataTable GetDataTable(string strSql, string cnString, params SqlParameter[] cmdParms)
		{
			DataTable result;
			try
			{
				DataSet ds = SqlHelper.GetDs(cnString, CommandType.Text, strSql, cmdParms);
				Database.SqlDatabase.m_LastException = null;
				if (ds != null)
				{
					// Only the first result set is returned. If a batch yields no result set,
					// Tables[0] throws, and the catch turns that into a null result.
					result = ds.Tables[0];
				}
				else
				{
					result = null;
				}
			}
			catch (Exception ex)
			{
				result = null;
				Database.SqlDatabase.m_LastException = ex;
				Loglib.LogWriter.Log.WriteLog("SqlString:" + strSql, Loglib.LogWriter.LogType.Error);
				Loglib.LogWriter.Log.WriteLog(ex, Loglib.LogWriter.LogType.Error);
			}
			return result;
		}
		public static DataTable GetDataTableProc(string ProcName, string cnString, params SqlParameter[] cmdParms)
		{
			DataTable result;
			try
			{
				DataSet ds = SqlHelper.GetDs(cnString, CommandType.StoredProcedure, ProcName, cmdParms);
				Database.SqlDatabase.m_LastException = null;
				if (ds != null)
				{
					result = ds.Tables[0];
				}
				else
				{
					result = null;
				}
			}
			catch (Exception ex)
			{
				result = null;
				Database.SqlDatabase.m_LastException = ex;
				Loglib.LogWriter.Log.WriteLog("ProcName:" + ProcName, Loglib.LogWriter.LogType.Error);
				Loglib.LogWriter.Log.WriteLog(ex, Loglib.LogWriter.LogType.Error);
			}
			return result;
		}
		/// <summary>
		/// Runs the query inside an existing transaction by opening a SqlRecordset on it, and takes
		/// the table reference before Close releases the recordset. An empty query returns null
		/// without touching the database.
		/// </summary>
		public static DataTable GetDataTable(string strSql, SqlTrans trans)
		{
			if (strSql.Length <= 0)
			{
				return null;
			}
			SqlRecordset sqlRecordset = new SqlRecordset();
			sqlRecordset.Open(strSql.ToString(), (Trans)trans);
			DataTable dataTable = sqlRecordset.DataTable;
			sqlRecordset.Close();
			return dataTable;
		}
		/// <summary>
		/// Returns the neighbouring key, or null when there is none or the query fails. For keys 3,
		/// 5 and 8 with primaryValue 5, Down yields 3 and UP yields 8. If no row has key 5, the
		/// subquery is null, so nothing matches and the result is null.
		/// </summary>
		public static object GetUpDownPrimaryValue(string tableName, string primaryKey, string primaryValue, string strWhere, Database.SqlDatabase.UpDownType type, string cnString)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			object result;
			try
			{
				switch (type)
				{
				case Database.SqlDatabase.UpDownType.Down:
					// tableName, primaryKey and strWhere go into the SQL text as they are, and
					// only primaryValue is sent as a parameter. strWhere must be a condition that
					// can follow AND.
					stringBuilder.AppendFormat("select top 1 {1} from {0} where {1}<(select TOP 1 {1} from {0} where {1}=@PrimaryValue)", tableName, primaryKey);
					if (strWhere.Length > 0)
					{
						stringBuilder.AppendFormat(" AND {0} ", strWhere);
					}
					stringBuilder.AppendFormat(" order by {0} desc", primaryKey);
					break;
				case Database.SqlDatabase.UpDownType.UP:
					stringBuilder.AppendFormat("select top 1 {1} from {0} where {1}>(select TOP 1 {1} from {0} where {1}=@PrimaryValue)", tableName, primaryKey);
					if (strWhere.Length > 0)
					{
						stringBuilder.AppendFormat(" AND {0} ", strWhere);
					}
					stringBuilder.AppendFormat(" order by {0} asc", primaryKey);
					break;
				default:
					return null;
				}
				result = SqlHelper.ExecuteScalar(cnString, CommandType.Text, stringBuilder.ToString(), SqlHelper.MakeParam("@PrimaryValue", primaryValue));
				Database.SqlDatabase.m_LastException = null;
			}
			catch (Exception ex)
			{
				result = null;
				Database.SqlDatabase.m_LastException = ex;
				Loglib.LogWriter.Log.WriteLog("SqlString:" + stringBuilder, Loglib.LogWriter.LogType.Error);
				Loglib.LogWriter.Log.WriteLog(ex, Loglib.LogWriter.LogType.Error);
			}
			return result;
		}
		/// <summary>
		/// Returns true only if a connection opens with this string and false on any exception. The
		/// connection is closed and disposed in both cases.
		/// </summary>
		public static bool TestConnection(string connString)
		{
			SqlConnection sqlConnection = new SqlConnection(connString);
			bool result;
			try
			{
				sqlConnection.Open();
				result = true;
			}
			catch
			{
				result = false;
			}
			finally
			{
				sqlConnection.Close();
				sqlConnection.Dispose();
			}
			return result;
		}
		public static Exception LastException
		{
			get
			{
				return Database.SqlDatabase.m_LastException;
			}
			// Only the setter takes m_SyncRoot; the getter and the methods above write or read the
			// field without it.
			set
			{
				object sync = Database.SqlDatabase.m_SyncRoot;
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(sync, ref lockTaken);
					Database.SqlDatabase.m_LastException = value;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(sync);
					}
				}
			}
		}
	}
}
