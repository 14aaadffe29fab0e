/*
 * Recordset that fills a DataTable from m_SqlString through a SqlDataAdapter and
 * SqlCommandBuilder, using either its own connection string or the connection and transaction of
 * m_Trans. Open and ReOpen save the current state and restore it when loading fails, so the
 * previous data stays usable. Methods return 0 on success and a nonzero code otherwise.
 */
using System;
using System.Data.SqlClient;

namespace Database
{
	public class SqlRecordset : Database.Recordset
	{
		protected SqlCommandBuilder m_Cmdbld;
		protected SqlDataAdapter m_Da;
		public SqlRecordset() : base()
		{
			m_Da = null;
			m_Cmdbld = null;
		}
		public SqlRecordset(string TableName, string CnString) : base(TableName, CnString)
		{
			m_Da = null;
			m_Cmdbld = null;
		}
		public SqlRecordset(string TableName, string CnString, string Condition) : base(TableName, CnString, Condition)
		{
			m_Da = null;
			m_Cmdbld = null;
		}
		public SqlRecordset(string TableName, string CnString, string Condition, string Order) : base(TableName, CnString, Condition, Order)
		{
			m_Da = null;
			m_Cmdbld = null;
		}
		/// <summary>
		/// A nonzero code from the base Close is returned unchanged and the adapter and builder are
		/// kept. Only on 0 are they disposed and cleared.
		/// </summary>
		public override int Close()
		{
			int i = base.Close();
			if (i != 0)
			{
				return i;
			}
			m_Cmdbld.Dispose();
			m_Da.Dispose();
			m_Cmdbld = null;
			m_Da = null;
			return 0;
		}
		/// <summary>
		/// Returns 1 if already open, 2 if filling throws (the exception is stored and logged), and
		/// otherwise Refresh's result. Any nonzero result restores the state saved below.
		/// </summary>
		public override int Open()
		{
			if (m_Opening)
			{
				return 1;
			}
			SqlDataAdapter oldDa = m_Da;
			SqlCommandBuilder oldCmdbld = m_Cmdbld;
			System.Data.DataTable oldDt = m_Dt;
			System.Data.DataRow[] oldDataRows = m_DataRows;
			int oldRowIndex = m_CurRowIndex;
			bool oldOpening = m_Opening;
			int ret = 0;
			int result;
			try
			{
				if (m_Trans == null)
				{
					m_Da = new SqlDataAdapter(m_SqlString, m_CnString);
				}
				else
				{
					System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(m_SqlString, ((SqlTrans)m_Trans).Conn, ((SqlTrans)m_Trans).Trans);
					m_Da = new SqlDataAdapter(selectCommand);
				}
				// The builder derives insert, update and delete commands for the adapter from the
				// select query.
				m_Cmdbld = new SqlCommandBuilder(m_Da);
				m_Dt = new System.Data.DataTable();
				m_Da.Fill(m_Dt);
				m_Opening = true;
				ret = Refresh();
				result = ret;
				if (ret != 0)
				{
					m_Da.Dispose();
					m_Cmdbld.Dispose();
					m_Dt.Dispose();
					m_Da = oldDa;
					m_Cmdbld = oldCmdbld;
					m_Dt = oldDt;
					m_DataRows = oldDataRows;
					m_CurRowIndex = oldRowIndex;
					m_Opening = oldOpening;
				}
			}
			catch (Exception ex)
			{
				m_Da = oldDa;
				m_Cmdbld = oldCmdbld;
				m_Dt = oldDt;
				m_DataRows = oldDataRows;
				m_CurRowIndex = oldRowIndex;
				m_Opening = oldOpening;
				ret = 2;
				m_LastException = ex;
				Loglib.LogWriter.Log.WriteLog("SqlString:" + m_SqlString, Loglib.LogWriter.LogType.Error);
				Loglib.LogWriter.Log.WriteLog(ex, Loglib.LogWriter.LogType.Error);
				result = ret;
			}
			return result;
		}
		/// <summary>
		/// Clears m_Opening so Open will run, and disposes the old objects only if the new load
		/// succeeds. On failure Open has restored them with the flag false, so the flag is set true
		/// again.
		/// </summary>
		public override int ReOpen()
		{
			int result = 0;
			if (!m_Opening)
			{
				return Open();
			}
			m_Opening = false;
			System.Data.DataTable dataTable = m_Dt;
			SqlCommandBuilder sqlCommandBuilder = m_Cmdbld;
			SqlDataAdapter sqlDataAdapter = m_Da;
			result = Open();
			if (result == 0)
			{
				dataTable.Dispose();
				sqlCommandBuilder.Dispose();
				sqlDataAdapter.Dispose();
				return result;
			}
			m_Opening = true;
			return result;
		}
	}
}
