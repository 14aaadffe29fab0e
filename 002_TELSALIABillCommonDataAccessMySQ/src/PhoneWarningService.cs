/*
 * Maintains the warning settings in d_PhoneWarning: on/off flag, interval, times, the JFPopup,
 * HWTPopup and FJDegrade flags, warning type and a reserved field. Add and Update bind all eight
 * setting columns as parameters, and Delete and GetDataTable take raw SQL filter text. PageSelect
 * and SelectCount share the same filter form so that a caller can count matching rows and then
 * fetch one page of them. The write methods treat any non-zero ExecuteSQL result as failure and
 * report MySqlExecuter.LastException's message through strReturn. All calls go through the
 * instance's CnString, which must be set first.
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
    public class PhoneWarningService : IPhoneWarningService
    {
        /// <summary>
        /// Backing store for CnString; empty after the parameterless constructor until assigned.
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
        public PhoneWarningService()
        {
        }
        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public PhoneWarningService(string CnString)
        {
            _CnString = CnString;
        }


        #region
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">一条数据</param>
        /// <param name="strReturn">返回错误</param>
        /// <returns>返回成功 大于0为失败</returns>
        public int Add(PhoneWarning model, out string strReturn)
        {
            // Starting strReturn empty satisfies the out rule and leaves it empty on success.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_PhoneWarning(");
            strSql.Append("IsStart,Intervals,Times,JFPopup,HWTPopup,FJDegrade,WarningType,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("?IsStart,?Intervals,?Times,?JFPopup,?HWTPopup,?FJDegrade,?WarningType,?ReservedFile");
            strSql.Append(") ");
            // The key column is not in the insert, so the table assigns it. The seven numeric
            // settings bind as Int32, and only ReservedFile is text.
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
					new MySqlParameter("?Intervals", MySqlDbType.Int32,11),
					new MySqlParameter("?Times", MySqlDbType.Int32,11),
					new MySqlParameter("?JFPopup", MySqlDbType.Int32,11),
					new MySqlParameter("?HWTPopup", MySqlDbType.Int32,11),
					new MySqlParameter("?FJDegrade", MySqlDbType.Int32,11),
					new MySqlParameter("?WarningType", MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
            // The index order follows the parameter array above, and each model property goes to
            // its own column.
            parameters[0].Value = model.IsStart;
            parameters[1].Value = model.Intervals;
            parameters[2].Value = model.Times;
            parameters[3].Value = model.JFPopup;
            parameters[4].Value = model.HWTPopup;
            parameters[5].Value = model.FJDegrade;
            parameters[6].Value = model.WarningType;
            parameters[7].Value = model.ReservedFile;

            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // The result of 0 is success, as the summary says; any other value copies the last
            // recorded exception's message.
            if (rows != 0)
            {
               strReturn= MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">一条数据</param>
        /// <param name="strReturn">返回错误</param>
        /// <returns>返回成功 大于0为失败</returns>
        public int Update(PhoneWarning model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Every setting column is overwritten, so a caller changing one value must pass a
            // model with all the other fields already filled.
            strSql.Append("update d_PhoneWarning set ");
            strSql.Append(" IsStart = ?IsStart , ");
            strSql.Append(" Intervals = ?Intervals , ");
            strSql.Append(" Times = ?Times , ");
            strSql.Append(" JFPopup = ?JFPopup , ");
            strSql.Append(" HWTPopup = ?HWTPopup , ");
            strSql.Append(" FJDegrade = ?FJDegrade , ");
            strSql.Append(" WarningType = ?WarningType , ");
            strSql.Append(" ReservedFile = ?ReservedFile  ");
            // This table's key is addressed as lowercase id, both in the statement and in the
            // parameter name.
            strSql.Append(" where id=?id ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?id", MySqlDbType.Int32,11),
					new MySqlParameter("?IsStart", MySqlDbType.Int32,11),
					new MySqlParameter("?Intervals", MySqlDbType.Int32,11),
					new MySqlParameter("?Times", MySqlDbType.Int32,11),
					new MySqlParameter("?JFPopup", MySqlDbType.Int32,11),
					new MySqlParameter("?HWTPopup", MySqlDbType.Int32,11),
					new MySqlParameter("?FJDegrade", MySqlDbType.Int32,11),
					new MySqlParameter("?WarningType", MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,50)};
            // Index 0 carries the row key from model.id, and indexes 1 to 8 carry the new values
            // in column order.
            parameters[0].Value = model.id;
            parameters[1].Value = model.IsStart;
            parameters[2].Value = model.Intervals;
            parameters[3].Value = model.Times;
            parameters[4].Value = model.JFPopup;
            parameters[5].Value = model.HWTPopup;
            parameters[6].Value = model.FJDegrade;
            parameters[7].Value = model.WarningType;
            parameters[8].Value = model.ReservedFile;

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
        /// <param name="strReturn">返回值</param>
        /// <returns>返回成功 大于0为失败</returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_PhoneWarning ");
            // A null condition throws on Trim(); a blank condition deletes every settings row.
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

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>返回DataTable</returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_PhoneWarning");
            // With no condition, every settings row is returned; otherwise the text goes after
            // WHERE unchanged.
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
            // Pages are 1-based: PageIndex 1 with PageSize 10 gives Start 0, and PageIndex 2 gives
            // Start 10, producing LIMIT 10,10.
            int Start = ((PageIndex - 1) * PageSize);
            string WhereSql = "";
            // A null or empty filter leaves WhereSql empty, so the query spans the whole table.
            if (!string.IsNullOrEmpty(Where))
            {
                WhereSql = " Where " + Where;
            }
            // Sorting by id descending puts the newest keys first and keeps the order the same
            // from one page to the next.
            string sql = string.Format("select * from d_PhoneWarning {0} order by id desc limit {1},{2}", WhereSql, Start, PageSize);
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
            // Counts rows under the same filter text PageSelect uses, so that the two calls agree
            // on the total.
            string sql = "select count(id) from d_PhoneWarning " + WhereSql;
            return Convert.ToInt32(Database.MySqlExecuter.ExecuteScalar(CnString, sql));
        }
        #endregion
    }
}
