using System;
using System.Data;

namespace Database
{
	/// <summary>
	/// Base of the provider recordsets: holds the statement, the filled table and the current row.
	/// Subclasses fill m_Dt in Open(); the base keeps the rows and the position. 0 = success.
	/// </summary>
	public abstract class Recordset
	{
		protected bool m_Opening;
		protected DataTable m_Dt;
		protected DataRow[] m_DataRows;
		protected int m_CurRowIndex;
		protected Trans m_Trans;
		protected string m_SqlString;
		protected string m_CnString;
		protected Exception m_LastException;

		protected Recordset()
		{
			m_CurRowIndex = -1;
		}
		protected Recordset(string TableName, string CnString) : this(TableName, CnString, "", "")
		{
		}
		protected Recordset(string TableName, string CnString, string Condition) : this(TableName, CnString, Condition, "")
		{
		}
		protected Recordset(string TableName, string CnString, string Condition, string Order) : this()
		{
			m_CnString = CnString;
			m_SqlString = "select * from " + TableName;
			if (!string.IsNullOrEmpty(Condition))
			{
				m_SqlString += " where " + Condition;
			}
			if (!string.IsNullOrEmpty(Order))
			{
				m_SqlString += " order by " + Order;
			}
		}
		public abstract int Open();
		public virtual int Close()
		{
			if (!m_Opening)
			{
				return 1;
			}
			m_Opening = false;
			m_DataRows = null;
			m_CurRowIndex = -1;
			return 0;
		}
		public virtual int ReOpen()
		{
			Close();
			return Open();
		}
		public int Open(string SqlString, Trans trans)
		{
			m_SqlString = SqlString;
			m_Trans = trans;
			return Open();
		}
		public int Open(string SqlString, string CnString)
		{
			m_SqlString = SqlString;
			m_CnString = CnString;
			m_Trans = null;
			return Open();
		}
		/// <summary>Takes the rows of the filled table and moves to the first one.</summary>
		public int Refresh()
		{
			if (m_Dt == null)
			{
				return 1;
			}
			m_DataRows = m_Dt.Select();
			m_CurRowIndex = m_DataRows.Length > 0 ? 0 : -1;
			return 0;
		}
		public DataTable DataTable
		{
			get { return m_Dt; }
		}
		public Exception LastException
		{
			get { return m_LastException; }
		}
	}
}
