/*
 * Runs the stored query through a MySQL adapter, keeps the filled table, and lets the base Refresh
 * set the current row; Close disposes that adapter once the base has reset its state.
 */
using System;
using MySql.Data.MySqlClient;

namespace Database
{
	/// <summary>The MySQL twin of SqlRecordset, without transactions.</summary>
	public class MySqlRecordset : Database.Recordset
	{
		protected MySqlDataAdapter m_Da;
		public MySqlRecordset() : base()
		{
			m_Da = null;
		}
		public override int Close()
		{
			int i = base.Close();
			if (i != 0)
			{
				return i;
			}
			// The base returns 0 only while open, and Open sets m_Da before m_Opening, so m_Da is
			// not null here.
			m_Da.Dispose();
			m_Da = null;
			return 0;
		}
		public override int Open()
		{
			if (m_Opening)
			{
				return 1;
			}
			try
			{
				MySqlDataAdapter da = new MySqlDataAdapter(m_SqlString, m_CnString);
				System.Data.DataTable dt = new System.Data.DataTable();
				da.Fill(dt);
				m_Da = da;
				m_Dt = dt;
				m_Opening = true;
				return Refresh();
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				Loglib.LogWriter.Log.WriteLog("SqlString:" + m_SqlString, Loglib.LogWriter.LogType.Error);
				Loglib.LogWriter.Log.WriteLog(ex, Loglib.LogWriter.LogType.Error);
				return 2;
			}
		}
	}
}
