/*
 * ADO.NET helpers that build a SqlCommand on a connection and optional transaction and run it as a
 * non-query, reader, scalar or DataSet fill. Every path goes through PrepareCommand, which opens
 * the connection if needed, turns empty input parameters into DBNull and appends an Int parameter
 * named ReturnValue. After execution the parameters are cleared so the caller's SqlParameter
 * objects can go on another command. A synchronized Hashtable caches parameter arrays by key and
 * hands out clones.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Database
{
	internal class SqlHelper
	{
		/// <summary>
		/// The synchronized wrapper lets several threads read and write the table, but the cached
		/// arrays themselves are shared.
		/// </summary>
		private static System.Collections.Hashtable parmCache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		public static void CacheParameters(string cacheKey, params SqlParameter[] cmdParms)
		{
			// Stores the array itself and replaces any earlier entry under the same key.
			parmCache[cacheKey] = cmdParms;
		}
		/// <summary>
		/// Opens a new connection and begins a transaction on it. The connection stays open and is
		/// reachable only through the returned transaction's Connection property. If opening or
		/// beginning fails, the connection is disposed and the exception rethrown.
		/// </summary>
		public static SqlTransaction CreateTrans(string connString)
		{
			SqlConnection sqlConnection = new SqlConnection(connString);
			SqlTransaction result;
			try
			{
				if (sqlConnection.State != ConnectionState.Open)
				{
					sqlConnection.Open();
				}
				result = sqlConnection.BeginTransaction();
			}
			catch
			{
				sqlConnection.Dispose();
				throw;
			}
			return result;
		}
		/// <summary>
		/// Uses the caller's connection and leaves it open. The result is read from the ReturnValue
		/// parameter that PrepareCommand adds.
		/// </summary>
		public static int ExecuteNonQuery(SqlConnection conn, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
		{
			SqlCommand sqlCommand = new SqlCommand();
			SqlHelper.PrepareCommand(sqlCommand, conn, null, cmdType, cmdText, cmdParms);
			sqlCommand.ExecuteNonQuery();
			int result = (int)sqlCommand.Parameters["ReturnValue"].Value;
			// A SqlParameter can belong to only one parameter collection, so clearing lets the
			// caller reuse the same objects.
			sqlCommand.Parameters.Clear();
			return result;
		}
		public static int ExecuteNonQuery(SqlTransaction trans, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
		{
			SqlCommand sqlCommand = new SqlCommand();
			SqlHelper.PrepareCommand(sqlCommand, trans.Connection, trans, cmdType, cmdText, cmdParms);
			sqlCommand.ExecuteNonQuery();
			int result = (int)sqlCommand.Parameters["ReturnValue"].Value;
			sqlCommand.Parameters.Clear();
			return result;
		}
		public static int ExecuteNonQuery(string connString, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
		{
			SqlCommand sqlCommand = new SqlCommand();
			int result;
			using (SqlConnection sqlConnection = new SqlConnection(connString))
			{
				SqlHelper.PrepareCommand(sqlCommand, sqlConnection, null, cmdType, cmdText, cmdParms);
				sqlCommand.ExecuteNonQuery();
				int num = (int)sqlCommand.Parameters["ReturnValue"].Value;
				sqlCommand.Parameters.Clear();
				result = num;
			}
			return result;
		}
		/// <summary>
		/// On success the returned reader closes the connection when it is closed, so the caller
		/// must close it. On failure the connection is closed and a new Exception carrying only the
		/// original message is thrown.
		/// </summary>
		public static SqlDataReader ExecuteReader(string connString, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
		{
			SqlCommand sqlCommand = new SqlCommand();
			SqlConnection sqlConnection = new SqlConnection(connString);
			SqlDataReader result;
			try
			{
				SqlHelper.PrepareCommand(sqlCommand, sqlConnection, null, cmdType, cmdText, cmdParms);
				SqlDataReader sqlDataReader = sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
				sqlCommand.Parameters.Clear();
				result = sqlDataReader;
			}
			catch (Exception ex)
			{
				sqlConnection.Close();
				throw new Exception(ex.Message);
			}
			return result;
		}
		/// <summary>
		/// The connection is opened if needed and is not closed here.
		/// </summary>
		public static object ExecuteScalar(SqlConnection conn, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
		{
			SqlCommand sqlCommand = new SqlCommand();
			SqlHelper.PrepareCommand(sqlCommand, conn, null, cmdType, cmdText, cmdParms);
			object result = sqlCommand.ExecuteScalar();
			sqlCommand.Parameters.Clear();
			return result;
		}
		public static object ExecuteScalar(string connString, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
		{
			SqlCommand sqlCommand = new SqlCommand();
			object result;
			using (SqlConnection sqlConnection = new SqlConnection(connString))
			{
				SqlHelper.PrepareCommand(sqlCommand, sqlConnection, null, cmdType, cmdText, cmdParms);
				object obj = sqlCommand.ExecuteScalar();
				sqlCommand.Parameters.Clear();
				result = obj;
			}
			return result;
		}
		public static SqlParameter[] GetCachedParameters(string cacheKey)
		{
			// An unknown key gives null. Otherwise each cached parameter is cloned, so callers can
			// change values without altering the cached set.
			SqlParameter[] array = (SqlParameter[])SqlHelper.parmCache[cacheKey];
			if (array == null)
			{
				return null;
			}
			SqlParameter[] array2 = new SqlParameter[array.Length];
			for (int i = 0; i < array.Length; i++)
			{
				array2[i] = (SqlParameter)((ICloneable)array[i]).Clone();
			}
			return array2;
		}
		public static DataSet GetDs(string connString, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
		{
			SqlCommand sqlCommand = new SqlCommand();
			DataSet result;
			using (SqlConnection sqlConnection = new SqlConnection(connString))
			{
				try
				{
					SqlHelper.PrepareCommand(sqlCommand, sqlConnection, null, cmdType, cmdText, cmdParms);
					SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
					DataSet dataSet = new DataSet();
					sqlDataAdapter.Fill(dataSet);
					sqlCommand.Parameters.Clear();
					result = dataSet;
				}
				catch (Exception ex)
				{
					// Rethrown as a plain Exception with only the message, which SqlDatabase
					// catches and logs.
					throw new Exception(ex.Message);
				}
				finally
				{
					sqlConnection.Close();
					sqlConnection.Dispose();
				}
			}
			return result;
		}
		public static SqlParameter MakeInParam(string ParamName, SqlDbType DbType, int Size, object Value)
		{
			return SqlHelper.MakeParam(ParamName, DbType, Size, ParameterDirection.Input, Value);
		}
		public static SqlParameter MakeOutParam(string ParamName, SqlDbType DbType, int Size)
		{
			return SqlHelper.MakeParam(ParamName, DbType, Size, ParameterDirection.Output, null);
		}
		public static SqlParameter MakeParam(string ParamName, string Value)
		{
			return new SqlParameter(ParamName, Value);
		}
		/// <summary>
		/// A Size of 0 or less uses the constructor without a size. A null value, or one whose text
		/// is empty or only whitespace such as "  ", becomes DBNull, so MakeOutParam's parameters
		/// start as DBNull.
		/// </summary>
		public static SqlParameter MakeParam(string ParamName, SqlDbType DbType, int Size, ParameterDirection Direction, object Value)
		{
			SqlParameter sqlParameter;
			if (Size > 0)
			{
				sqlParameter = new SqlParameter(ParamName, DbType, Size);
			}
			else
			{
				sqlParameter = new SqlParameter(ParamName, DbType);
			}
			sqlParameter.Direction = Direction;
			if (Value == null || Value.ToString().Trim() == "")
			{
				sqlParameter.Value = DBNull.Value;
			}
			else
			{
				sqlParameter.Value = Value;
			}
			return sqlParameter;
		}
		private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
		{
			System.Collections.Generic.IDictionary<string, DBNull> dictionary = new System.Collections.Generic.Dictionary<string, DBNull>();
			if (conn.State != ConnectionState.Open)
			{
				conn.Open();
			}
			cmd.Connection = conn;
			cmd.CommandText = cmdText;
			if (trans != null)
			{
				cmd.Transaction = trans;
			}
			cmd.CommandType = cmdType;
			if (cmdParms != null)
			{
				SqlParameter[] array = cmdParms;
				for (int i = 0; i < array.Length; i++)
				{
					SqlParameter sqlParameter = array[i];
					// An input whose value is null or prints as empty text, DBNull included, is
					// not added itself. A DBNull parameter with the same name is added after the
					// others instead, and two such inputs with one name make Dictionary.Add throw.
					if (sqlParameter.Direction == ParameterDirection.Input && (sqlParameter.Value == null || sqlParameter.Value.ToString().Length <= 0))
					{
						dictionary.Add(sqlParameter.ParameterName, DBNull.Value);
					}
					else
					{
						cmd.Parameters.Add(sqlParameter);
					}
				}
				using (System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, DBNull>> enumerator = dictionary.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						System.Collections.Generic.KeyValuePair<string, DBNull> current = enumerator.Current;
						cmd.Parameters.AddWithValue(current.Key, current.Value);
					}
				}
			}
			// Added to every command so ExecuteNonQuery can read it; for a stored procedure it
			// receives the return status.
			cmd.Parameters.Add(new SqlParameter("ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null));
		}
	}
}
