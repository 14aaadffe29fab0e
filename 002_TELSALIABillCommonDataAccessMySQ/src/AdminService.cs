/*
 * Reads and updates user accounts in MySQL through a connection string, set by the constructor or
 * property before any call. The two readers build a select over d_Admin or d_AdminAuthority,
 * append the caller's condition verbatim as a WHERE clause, and return the rows as a DataTable.
 * UpdatePassWord instead binds its values as named parameters and reports errors through an out
 * message.
 */
using System;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// 用户数据包 (d_Admin, d_AdminAuthority)
    /// </summary>
    public class AdminService : IAdminService
    {
        /// <summary>
        /// Null until set through the constructor or CnString, and passed unchanged to every query.
        /// </summary>
        private string _CnString;

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public AdminService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public AdminService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * FROM d_Admin");
            // The condition is raw SQL with no escaping. For example, "UserName='a'" gives "select
            // * FROM d_Admin where UserName='a'". An empty or whitespace condition returns all
            // rows, and a null condition throws on Trim.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            MySqlRecordset objRst = new MySqlRecordset();
            // MySqlRecordset runs the query itself and exposes the result as its DataTable.
            objRst.Open(sb.ToString(), CnString);
            return objRst.DataTable;
        }

        /// <summary>
        /// 返回用户可查看的分机 (ExtensionNum)
        /// </summary>
        public DataTable GetDataTableAuthority_Name(string condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * FROM d_AdminAuthority");
            // Same rule as GetDataTable: a blank condition lists every authority row, otherwise it
            // is appended as written.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            MySqlRecordset objRst = new MySqlRecordset();
            objRst.Open(sb.ToString(), CnString);
            return objRst.DataTable;
        }

        /// <summary>
        /// 修改用户密码
        /// </summary>
        public int UpdatePassWord(string userName, string passWord, out string strReturn)
        {
            // Assigned first so the out parameter has a value on every return path.
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("update d_Admin set ");
            sb.Append(" PassWord = ?PassWord  ");
            sb.Append(" where UserName=?UserName ");
            // Parameters are bound by name, so their order here need not match their order in the
            // SQL.
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?PassWord", MySqlDbType.VarChar,50)             };

            parameters[0].Value = userName;
            parameters[1].Value = passWord;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // A nonzero result is taken as failure, and the executer's last exception message is
            // copied out for the caller.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }
    }
}
