/*
 * Records completed wake-up calls in d_WakeRecord and reads them back. Add inserts extension,
 * guest name, wake time and result text as a parameterized statement. GetDataTable returns rows
 * filtered by a caller predicate. Both use the connection string in CnString, and Add signals
 * failure through a nonzero return plus the error message in strReturn.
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
    /// 叫醒记录数据包 (d_WakeRecord)
    /// </summary>
    public class WakeRecordService : IWakeRecordService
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
        public WakeRecordService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public WakeRecordService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WakeRecord model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("insert into d_WakeRecord (");
            // The five columns and five placeholders must stay aligned. WakeResult is stored as
            // text of up to 100 characters rather than as a number.
            sb.Append("ExtensionNum,EmployeeName,WakeDate,WakeResult,ReservedFile");
            sb.Append(") values (");
            sb.Append("?ExtensionNum,?EmployeeName,?WakeDate,?WakeResult,?ReservedFile");
            sb.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?EmployeeName", MySqlDbType.VarChar,100),
					new MySqlParameter("?WakeDate", MySqlDbType.DateTime),
					new MySqlParameter("?WakeResult", MySqlDbType.VarChar,100),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,100)             };

            parameters[0].Value = model.ExtensionNum;
            parameters[1].Value = model.EmployeeName;
            // WakeDate is passed as it is; no value here falls back to DBNull.
            parameters[2].Value = model.WakeDate;
            parameters[3].Value = model.WakeResult;
            parameters[4].Value = model.ReservedFile;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // A nonzero result is treated as failure, and the message of the static
            // MySqlExecuter.LastException goes into strReturn.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * FROM d_WakeRecord");
            // The condition is appended verbatim after " where ", so it must be a predicate
            // without that keyword. Blank or whitespace text returns every row, and null throws
            // from Trim.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            MySqlRecordset objRst = new MySqlRecordset();
            objRst.Open(sb.ToString(), CnString);
            return objRst.DataTable;
        }
    }
}
