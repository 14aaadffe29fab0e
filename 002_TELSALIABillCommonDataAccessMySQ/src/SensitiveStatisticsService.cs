/*
 * Stores and queries rows of the SensitiveStatistics table in MySQL, where each row records a
 * SensitiveName, a SensitiveDate and a SensitiveCount under an id. Every call reads the connection
 * string from CnString, so the constructor or the property must set it first. Add and Update bind
 * the three model fields as typed parameters and return the executor's integer result, with any
 * error message passed back through strReturn. Delete and the three read methods add a raw
 * condition string after WHERE. PageSelect uses the same filter text that SelectCount counts,
 * giving pages and their total.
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
    /// 敏感词统计业务逻辑层包
    /// </summary>
    public class SensitiveStatisticsService : ISensitiveStatisticsService
    {
        /// <summary>
        /// Connection string shared by every query in this instance; it is null until set when the
        /// parameterless constructor is used.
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
        public SensitiveStatisticsService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public SensitiveStatisticsService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(SensitiveStatistics model, out string strReturn)
        {
            // strReturn stays empty unless the insert gives a nonzero result, so callers can use
            // it as the success signal.
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("insert into SensitiveStatistics  (");
            sb.Append("SensitiveName,SensitiveDate,SensitiveCount");
            sb.Append(") values (");
            sb.Append("?SensitiveName,?SensitiveDate,?SensitiveCount");
            sb.Append(") ");

            // SensitiveDate is bound as DateTime with no size and SensitiveCount as Int32; the
            // values are copied from the model in the same order as this array.
            MySqlParameter[] parameters = {
					new MySqlParameter("?SensitiveName", MySqlDbType.VarChar,50),
					new MySqlParameter("?SensitiveDate", MySqlDbType.DateTime),
					new MySqlParameter("?SensitiveCount", MySqlDbType.Int32,11)             };

            parameters[0].Value = model.SensitiveName;
            parameters[1].Value = model.SensitiveDate;
            parameters[2].Value = model.SensitiveCount;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // A nonzero return is treated as an error, and the message of
            // MySqlExecuter.LastException becomes strReturn while the integer is still returned.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        public int Update(SensitiveStatistics model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("update SensitiveStatistics set ");
            sb.Append(" SensitiveName = ?SensitiveName , ");
            sb.Append(" SensitiveDate = ?SensitiveDate , ");
            sb.Append(" SensitiveCount = ?SensitiveCount ");
            sb.Append(" where id=?id ");
            // The four parameters are matched to the SQL by name, so ?id coming first here does
            // not conflict with its position in the WHERE clause.
            MySqlParameter[] parameters = {
					new MySqlParameter("?id", MySqlDbType.Int32,11),
					new MySqlParameter("?SensitiveName", MySqlDbType.VarChar,50),
					new MySqlParameter("?SensitiveDate", MySqlDbType.DateTime),
					new MySqlParameter("?SensitiveCount", MySqlDbType.Int32,11)             };

            // The row is chosen only by model.id; SensitiveName, SensitiveDate and SensitiveCount
            // are all overwritten together, so any field left unset on the model is written as
            // well.
            parameters[0].Value = model.id;
            parameters[1].Value = model.SensitiveName;
            parameters[2].Value = model.SensitiveDate;
            parameters[3].Value = model.SensitiveCount;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("delete from SensitiveStatistics ");
            // An empty or whitespace condition leaves out WHERE and removes all statistics rows; a
            // null condition throws NullReferenceException from Trim.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            // The condition is sent as literal SQL with no parameters, for example SensitiveDate <
            // '2000-01-01'.
            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString());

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
            sb.Append("select * FROM SensitiveStatistics");
            // A blank condition returns every row, and a null condition throws from Trim.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            MySqlRecordset objRst = new MySqlRecordset();
            objRst.Open(sb.ToString(), CnString);
            return objRst.DataTable;
        }


        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="Where"></param>
        /// <returns></returns>
        public System.Data.DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {

            // The offset is (PageIndex − 1) × PageSize, for example page 2 of size 10 gives limit
            // 10,10, which is the 11th to 20th rows, newest id first. PageIndex 0 would give a
            // negative offset.
            int Startindex = (PageIndex - 1) * PageSize;
            string whereStr = "";
            // Here a null or empty Where is allowed and simply means no filter, which differs from
            // Delete and GetDataTable.
            if (!string.IsNullOrEmpty(Where))
            {
                whereStr = " Where " + Where;
            }
            string query = string.Format("select * from SensitiveStatistics {0} order by id desc limit {1},{2}", whereStr, Startindex, PageSize);
            MySqlRecordset objRst = new MySqlRecordset();
            objRst.Open(query, CnString);

            return objRst.DataTable;

        }

        /// <summary>
        /// 取得查询记录数量
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            string whereStr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                whereStr = " Where " + Where;
            }
            string query = "select count(id) from SensitiveStatistics " + whereStr;
            // count(id) counts only rows with a non-null id, and the scalar result is converted to
            // int for use as the paging total.
            return Convert.ToInt32(MySqlExecuter.ExecuteScalar(CnString, query, null));
        }
    }
}
