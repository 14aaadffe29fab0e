/*
 * Runs insert, update, delete and select statements against the d_PhoneWarningEmployee table,
 * which stores pairs of ID and EmployeeID. Each call passes the CnString held by the instance to
 * MySqlExecuter or MySqlRecordset, so that string must be set before any method runs. The write
 * methods return the value from MySqlExecuter.ExecuteSQL and treat any non-zero value as a
 * failure, in which case strReturn gets the message of MySqlExecuter.LastException. Filters for
 * Delete and GetDataTable are raw SQL text placed after WHERE.
 */
using System;
using System.Data;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using MySql.Data.MySqlClient;
using System.Text;
namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    public class PhoneWarningEmployeeService : IPhoneWarningEmployeeService
    {
        /// <summary>
        /// Backing store for CnString; the parameterless constructor leaves it null until the
        /// property is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string CnString
        {
            get
            {
                return _CnString;
            }
            set
            {
                _CnString = value;
            }
        }
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public PhoneWarningEmployeeService()
        {
        }
        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public PhoneWarningEmployeeService(string CnString)
        {
            _CnString = CnString;
        }


        #region
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">一条数据</param>
        /// <param name="strReturn">返回报错</param>
        /// <returns>返回成功 大于0为失败</returns>
        public int Add(PhoneWarningEmployee model, out string strReturn)
        {
            // An out parameter must be assigned on every return path, so it starts empty and
            // changes only on failure.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_PhoneWarningEmployee(");
            strSql.Append("ID,EmployeeID");
            strSql.Append(") values (");
            strSql.Append("?ID,?EmployeeID");
            strSql.Append(") ");
            // Both columns are bound by name, and ID is taken from the model, so the caller
            // chooses the key of the new row.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32,11),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.EmployeeID;

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Only a result of 0 counts as success here, matching the summary above; any other
            // value brings in the last exception's message.
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">一条数据</param>
        /// <param name="strReturn">返回错误</param>
        /// <returns>返回成功 大于0为失败</returns>
        public int Update(PhoneWarningEmployee model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Only EmployeeID is rewritten; ID serves solely to pick the row to change.
            strSql.Append("update d_PhoneWarningEmployee set ");
            strSql.Append(" EmployeeID = ?EmployeeID ");
            strSql.Append(" where ID=?ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32,11),
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.EmployeeID;

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="strReturn">返回错误</param>
        /// <returns>返回成功 大于0为失败</returns>
        public int Delete(string condition,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_PhoneWarningEmployee ");
            // A null condition throws on Trim(). An empty or blank condition adds no WHERE, so the
            // delete covers the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
               strReturn= MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>返回DataTable</returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The condition is appended after " where " as written, for example "EmployeeID=7"
            // gives select * FROM d_PhoneWarningEmployee where EmployeeID=7; a blank condition
            // returns every row.
            strSql.Append("select * FROM d_PhoneWarningEmployee");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The recordset opens with the query and the connection string, and its DataTable
            // holds the result rows.
            Database.MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        #endregion
    }
}
