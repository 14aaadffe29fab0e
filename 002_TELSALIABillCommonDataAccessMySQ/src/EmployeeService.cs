/*
 * Reads d_Employee rows and rewrites one row's hotel fields (guest name, room state, grade, charge
 * limits and check-in, wake and check-out dates), matched by EmployeeID. Both methods use the
 * connection string in CnString, which must be set before the first call. Update_Wineshop builds a
 * parameterized update, fills the parameters from the model and reports failure through a nonzero
 * return, with the error message copied into strReturn.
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
    /// 分机(客房)数据包 (d_Employee)
    /// </summary>
    public class EmployeeService : IEmployeeService
    {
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
        public EmployeeService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public EmployeeService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * FROM d_Employee");
            // The condition is appended verbatim after " where ", so it must be a predicate
            // without that keyword. Blank or whitespace text returns the whole table, and null
            // throws from Trim.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            MySqlRecordset objRst = new MySqlRecordset();
            objRst.Open(sb.ToString(), CnString);
            return objRst.DataTable;
        }

        /// <summary>
        /// 修改一个分机(客房)的酒店数据: 住客, 房态, 等级, 入住, 叫醒, 限额
        /// </summary>
        public int Update_Wineshop(Employee model, out string strReturn)
        {
            // An out parameter must be assigned on every path, so it starts empty and stays empty
            // when the update returns zero.
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            // Every listed column is overwritten, so the model must hold the current value of each
            // field, not only the ones being changed.
            sb.Append("update d_Employee set ");
            sb.Append(" EmployeeName = ?EmployeeName , ");
            sb.Append(" RoomState = ?RoomState , ");
            sb.Append(" ExtensionGrade = ?ExtensionGrade , ");
            sb.Append(" TeamNumber = ?TeamNumber , ");
            sb.Append(" LanguageType = ?LanguageType , ");
            sb.Append(" ReservedFile = ?ReservedFile , ");
            sb.Append(" VoicemailPassWord = ?VoicemailPassWord , ");
            sb.Append(" ISDowngrade = ?ISDowngrade , ");
            sb.Append(" MonthPercentWarning = ?MonthPercentWarning , ");
            sb.Append(" MonthChargeLimit = ?MonthChargeLimit , ");
            sb.Append(" Charge = ?Charge , ");
            sb.Append(" CheckInDate = ?CheckInDate , ");
            sb.Append(" WakeDate = ?WakeDate , ");
            sb.Append(" CheckOutDate = ?CheckOutDate  ");
            sb.Append(" where EmployeeID=?EmployeeID ");
            // Parameters bind by name, so ?EmployeeID can come first here while it comes last in
            // the SQL. The index assignments below must still follow this array's order: index 0
            // is EmployeeID and index 14 is CheckOutDate.
            MySqlParameter[] parameters = {
					new MySqlParameter("?EmployeeID", MySqlDbType.Int32,11),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,100),
					new MySqlParameter("?RoomState", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionGrade", MySqlDbType.VarChar,50),
					new MySqlParameter("?TeamNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?LanguageType", MySqlDbType.VarChar,50),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,100),
					new MySqlParameter("?VoicemailPassWord", MySqlDbType.VarChar,50),
					new MySqlParameter("?ISDowngrade", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthPercentWarning", MySqlDbType.Int32,11),
					new MySqlParameter("?MonthChargeLimit", MySqlDbType.Decimal),
					new MySqlParameter("?Charge", MySqlDbType.Decimal),
					new MySqlParameter("?CheckInDate", MySqlDbType.DateTime),
					new MySqlParameter("?WakeDate", MySqlDbType.DateTime),
					new MySqlParameter("?CheckOutDate", MySqlDbType.DateTime)             };

            parameters[0].Value = model.EmployeeID;
            parameters[1].Value = model.EmployeeName;
            parameters[2].Value = model.RoomState;
            parameters[3].Value = model.ExtensionGrade;
            parameters[4].Value = model.TeamNumber;
            parameters[5].Value = model.LanguageType;
            parameters[6].Value = model.ReservedFile;
            parameters[7].Value = model.VoicemailPassWord;
            parameters[8].Value = model.ISDowngrade;
            parameters[9].Value = model.MonthPercentWarning;
            parameters[10].Value = model.MonthChargeLimit;
            // Only Charge and the three dates fall back to DBNull.Value, which writes SQL NULL
            // when the model value is null; the earlier values are passed as they are.
            parameters[11].Value = (object)model.Charge ?? DBNull.Value;
            parameters[12].Value = (object)model.CheckInDate ?? DBNull.Value;
            parameters[13].Value = (object)model.WakeDate ?? DBNull.Value;
            parameters[14].Value = (object)model.CheckOutDate ?? DBNull.Value;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // Any nonzero result is treated as failure, and the message of the static
            // MySqlExecuter.LastException goes into strReturn. The result itself is returned
            // unchanged either way.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }
    }
}
