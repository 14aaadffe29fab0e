/*
 * Stores and reads warning records in the d_PhoneWarningRecord table: the date, extension number,
 * YJCS text, warning type and a reserved field. Add, Update and Delete report through an int
 * result that is 0 on success, and on any other value they copy MySqlExecuter.LastException's
 * message into strReturn. GetDataTable returns all matching rows. PageSelect and SelectCount work
 * as a pair for paging: SelectCount gives the total for a filter, and PageSelect returns one page
 * under the same filter, newest ID first. Every method uses CnString, so it must be set before the
 * first call.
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
    public class PhoneWarningRecordService : IPhoneWarningRecordService
    {
        /// <summary>
        /// Backing store for CnString, which is null after the parameterless constructor until it
        /// is set.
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
        public PhoneWarningRecordService()
        {
        }
        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public PhoneWarningRecordService(string CnString)
        {
            _CnString = CnString;
        }

        #region 
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">一条数据</param>
        /// <param name="strReturn">返回错误</param>
        /// <returns>返回成功1为失败</returns>
        public int Add(PhoneWarningRecord model, out string strReturn)
        {
            // The out parameter gets a value before any work, so it is empty whenever the call
            // succeeds.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_PhoneWarningRecord(");
            strSql.Append("YJDate,ExtensionNum,YJCS,WarningType,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("?YJDate,?ExtensionNum,?YJCS,?WarningType,?ReservedFile");
            strSql.Append(") ");
            // ID is absent from the insert list, so the table supplies it. Parameters bind by
            // name, and the array order only has to match the index assignments below.
            MySqlParameter[] parameters = {
            new MySqlParameter("?YJDate", MySqlDbType.DateTime),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?YJCS", MySqlDbType.VarChar,100),
					new MySqlParameter("?WarningType", MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.YJDate;
            parameters[1].Value = model.ExtensionNum;
            parameters[2].Value = model.YJCS;
            parameters[3].Value = model.WarningType;
            parameters[4].Value = model.ReservedFile;

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A result of 0 is treated as success; any other value pulls in the message of the
            // last exception that MySqlExecuter recorded.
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
        /// <returns>返回成功1为失败</returns>
        public int Update(PhoneWarningRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_PhoneWarningRecord set ");
            strSql.Append(" YJDate = ?YJDate , ");
            strSql.Append(" ExtensionNum = ?ExtensionNum , ");
            strSql.Append(" YJCS = ?YJCS , ");
            strSql.Append(" WarningType = ?WarningType , ");
            strSql.Append(" ReservedFile = ?ReservedFile  ");
            strSql.Append(" where ID=?ID ");
            // ?ID sits at index 0 and selects the row; the other five placeholders overwrite every
            // data column of that row.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32,11),
					new MySqlParameter("?YJDate", MySqlDbType.DateTime),
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?YJCS", MySqlDbType.VarChar,100),
					new MySqlParameter("?WarningType", MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.YJDate;
            parameters[2].Value = model.ExtensionNum;
            parameters[3].Value = model.YJCS;
            parameters[4].Value = model.WarningType;
            parameters[5].Value = model.ReservedFile;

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
        /// <returns>返回成功1为失败</returns>
        public int Delete(string condition,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_PhoneWarningRecord ");
            // A null condition throws on Trim(); a blank one omits WHERE, so every record is
            // deleted.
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
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_PhoneWarningRecord");
            // The condition is raw SQL after WHERE; a blank condition returns the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Database.MySqlRecordset rs = new MySqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="PageIndex">页数</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="Where">条件</param>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages start at 1. For PageIndex 3 and PageSize 20, Start = (3-1)*20 = 40, so LIMIT
            // 40,20 returns rows 41 to 60.
            int Start = ((PageIndex - 1) * PageSize);
            string WhereSql = "";
            // Unlike GetDataTable, a null filter is accepted here and adds no WHERE.
            if (!string.IsNullOrEmpty(Where))
            {
                WhereSql = " Where " + Where;
            }
            // Descending ID order makes page 1 hold the highest IDs, and the same order applies to
            // each page so they do not overlap.
            string sql = string.Format("select * from d_PhoneWarningRecord {0} order by ID desc limit {1},{2}", WhereSql, Start, PageSize);
            Database.MySqlRecordset rs = new MySqlRecordset();
            rs.Open(sql, CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 查询数据条数
        /// </summary>
        /// <param name="Where">条件</param>
        public int SelectCount(string Where)
        {
            string WhereSql = "";
            if (!string.IsNullOrEmpty(Where))
            {
                WhereSql = " Where " + Where;
            }
            // count(ID) with the same filter text as PageSelect gives the total that paging is
            // based on, for example 45 rows at PageSize 20 gives 3 pages.
            string sql = "select count(ID) from d_PhoneWarningRecord " + WhereSql;
            // ExecuteScalar returns one value, and Convert.ToInt32 turns it into the count.
            return Convert.ToInt32(Database.MySqlExecuter.ExecuteScalar(CnString, sql));
        }
        #endregion
    }
}
