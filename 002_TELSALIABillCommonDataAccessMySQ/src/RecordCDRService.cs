/*
 * Handles call detail records in d_RecordCDR: the call ID, start and end times, direction,
 * extension, called number, duration, trunk, recording path and a reserved field. Add inserts a
 * record and returns its new identity value. Update and Select are built from caller-supplied SQL
 * fragments, and Select may read any table or column list. Every statement runs on the instance's
 * CnString through MySqlExecuter or MySqlRecordset. On failure, strReturn carries
 * MySqlExecuter.LastException's message.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using TELSALIA.BillCommon.Models.DataModel;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    public class RecordCDRService : IRecordCDRService
    {
        /// <summary>
        /// Backing store for CnString; every query method passes it through unchanged.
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
        /// Leaves the connection string unset, so CnString must be assigned before any query runs.
        /// </summary>
        public RecordCDRService() { }
        public RecordCDRService(string CnString)//有参构造函数
        {
            _CnString = CnString;
        }


        #region   增改查删
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(RecordCDRInfo model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_RecordCDR(");
            strSql.Append("OutInID,StartTime,EndTime,CallDirection,ExtensionNum,CallNumber,CallDuration,TrunkNumber,RecordingPath,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("?OutInID,?StartTime,?EndTime,?CallDirection,?ExtensionNum,?CallNumber,?CallDuration,?TrunkNumber,?RecordingPath,?ReservedFile");
            // The trailing select @@IDENTITY makes ExecuteScalar return the key generated by this
            // insert instead of a row count.
            strSql.Append("); select @@IDENTITY");
            MySqlParameter[] parameters = {
					new MySqlParameter("?OutInID", MySqlDbType.VarChar,100),
					new MySqlParameter("?StartTime", MySqlDbType.DateTime),
					new MySqlParameter("?EndTime", MySqlDbType.DateTime),
					new MySqlParameter("?CallDirection", MySqlDbType.VarChar,20),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,100),
					new MySqlParameter("?CallNumber", MySqlDbType.VarChar,100),
					new MySqlParameter("?CallDuration", MySqlDbType.Int32,11),
					new MySqlParameter("?TrunkNumber", MySqlDbType.VarChar,200),
					new MySqlParameter("?RecordingPath", MySqlDbType.Text),
					new MySqlParameter("?ReservedFile", MySqlDbType.Text)};
            // Each value goes through CommValidate.ConvertEmptyOrNull before binding, and the
            // index order matches the parameter array.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OutInID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNumber);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.RecordingPath);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);

            // Unlike the other Add methods, success here returns the new record's key, and failure
            // returns 0.
            Object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null or empty scalar counts as failure: the message is taken from the last
            // exception, and obj is set to 0 so the conversion below cannot fail.
            if (obj == null || obj.ToString() == "")
            {
                strReturn = MySqlExecuter.LastException.Message;
                obj = 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(string Set, string Where, out string strReturn)
        {
            strReturn = string.Empty;
            // Set must include the SET keyword itself. For example, Set "set CallDuration=30" with
            // Where "ID=5" gives update d_RecordCDR set CallDuration=30 where ID=5.
            string strSql = string.Format("update d_RecordCDR {0} where {1}", Set, Where);
            // Success is a result of 0, and any other value copies the last exception's message,
            // as in the other write methods.
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql, null);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 查询条数据
        /// </summary>
        public DataTable Select(string ColumnName, string TableName, string Where)
        {
            // A null Where throws on Length. An empty one leaves the query with no filter.
            if (Where.Length > 0)
            {
                Where = " where " + Where;
            }
            // For example, ("ID,StartTime", "d_RecordCDR", "CallDuration>60") gives select
            // ID,StartTime from d_RecordCDR  where CallDuration>60.
            string strSql = string.Format("select {0} from {1} {2}", ColumnName, TableName, Where);
            MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_recordcdr ");
            // A null condition throws on Trim(); a blank one removes every call record.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        #endregion
    }
}
