/*
 * Stores and reads operator-console call records in the OperatorCallRecord table. Add inserts a
 * row from the model's fourteen fields, Update rewrites those same fields on the row whose ID
 * matches, and GetDataTable returns rows filtered by a caller-supplied predicate. All three use
 * the connection string in CnString. The write methods share one result rule: zero is success, and
 * any other value copies the MySqlExecuter.LastException message into strReturn.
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
    /// 话务台通话记录数据包 (OperatorCallRecord)
    /// </summary>
    public class OperatorCallRecordService : IOperatorCallRecordService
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
        public OperatorCallRecordService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public OperatorCallRecordService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(OperatorCallRecord model, out string strReturn)
        {
            // The out parameter is set to empty first, so it holds text only when the insert
            // reports a nonzero result.
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("insert into OperatorCallRecord (");
            // The column list and the placeholder list must keep the same count and order,
            // fourteen each. ID is not among the inserted columns, while Update finds rows by ID.
            sb.Append("CallID,CallNumber,ExtensionNum,JobNum,TrueName,CallDate,StartTime,EndTime,CallDuration,CallType,CallMethod,Area,AreaName,Operating");
            sb.Append(") values (");
            sb.Append("?CallID,?CallNumber,?ExtensionNum,?JobNum,?TrueName,?CallDate,?StartTime,?EndTime,?CallDuration,?CallType,?CallMethod,?Area,?AreaName,?Operating");
            sb.Append(") ");
            // CallDate is the only DateTime parameter. StartTime, EndTime and CallDuration are
            // VarChar, so they are stored as text of up to 50 characters, and Operating takes up
            // to 500.
            MySqlParameter[] parameters = {
					new MySqlParameter("?CallID", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?JobNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?TrueName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDate", MySqlDbType.DateTime),
					new MySqlParameter("?StartTime", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndTime", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDuration", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallType", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallMethod", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50),
					new MySqlParameter("?Operating", MySqlDbType.VarChar,500)             };

            // Each index must match its position in the array above. Unlike the dates in
            // EmployeeService, no value here falls back to DBNull.
            parameters[0].Value = model.CallID;
            parameters[1].Value = model.CallNumber;
            parameters[2].Value = model.ExtensionNum;
            parameters[3].Value = model.JobNum;
            parameters[4].Value = model.TrueName;
            parameters[5].Value = model.CallDate;
            parameters[6].Value = model.StartTime;
            parameters[7].Value = model.EndTime;
            parameters[8].Value = model.CallDuration;
            parameters[9].Value = model.CallType;
            parameters[10].Value = model.CallMethod;
            parameters[11].Value = model.Area;
            parameters[12].Value = model.AreaName;
            parameters[13].Value = model.Operating;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // A nonzero result is treated as failure and fills strReturn from the static
            // MySqlExecuter.LastException. The result is returned to the caller unchanged.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        public int Update(OperatorCallRecord model, out string strReturn)
        {
            // Starts empty so that a zero result leaves no error text for the caller.
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("update OperatorCallRecord set ");
            // Every column, including CallID, is overwritten, so the model must carry all current
            // values and not only the changed ones.
            sb.Append(" CallID = ?CallID , ");
            sb.Append(" CallNumber = ?CallNumber , ");
            sb.Append(" ExtensionNum = ?ExtensionNum , ");
            sb.Append(" JobNum = ?JobNum , ");
            sb.Append(" TrueName = ?TrueName , ");
            sb.Append(" CallDate = ?CallDate , ");
            sb.Append(" StartTime = ?StartTime , ");
            sb.Append(" EndTime = ?EndTime , ");
            sb.Append(" CallDuration = ?CallDuration , ");
            sb.Append(" CallType = ?CallType , ");
            sb.Append(" CallMethod = ?CallMethod , ");
            sb.Append(" Area = ?Area , ");
            sb.Append(" AreaName = ?AreaName , ");
            sb.Append(" Operating = ?Operating  ");
            // Rows are matched on ID, which the caller must take from an earlier read, because Add
            // does not write it.
            sb.Append(" where ID=?ID ");
            // ?ID takes index 0 here, so every other field sits one index later than in Add. For
            // example, CallID is index 1 here but index 0 in Add.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32,11),
					new MySqlParameter("?CallID", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,50),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?JobNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?TrueName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDate", MySqlDbType.DateTime),
					new MySqlParameter("?StartTime", MySqlDbType.VarChar,50),
					new MySqlParameter("?EndTime", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallDuration", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallType", MySqlDbType.VarChar,50),
					new MySqlParameter("?CallMethod", MySqlDbType.VarChar,50),
					new MySqlParameter("?Area", MySqlDbType.VarChar,50),
					new MySqlParameter("?AreaName", MySqlDbType.VarChar,50),
					new MySqlParameter("?Operating", MySqlDbType.VarChar,500)             };

            parameters[0].Value = model.ID;
            parameters[1].Value = model.CallID;
            parameters[2].Value = model.CallNumber;
            parameters[3].Value = model.ExtensionNum;
            parameters[4].Value = model.JobNum;
            parameters[5].Value = model.TrueName;
            parameters[6].Value = model.CallDate;
            parameters[7].Value = model.StartTime;
            parameters[8].Value = model.EndTime;
            parameters[9].Value = model.CallDuration;
            parameters[10].Value = model.CallType;
            parameters[11].Value = model.CallMethod;
            parameters[12].Value = model.Area;
            parameters[13].Value = model.AreaName;
            parameters[14].Value = model.Operating;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // The same result rule as Add applies: nonzero copies the LastException message, and
            // zero leaves strReturn empty.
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
            sb.Append("select * FROM OperatorCallRecord");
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
