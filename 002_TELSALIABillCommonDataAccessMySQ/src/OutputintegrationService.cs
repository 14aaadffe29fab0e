/*
 * Reads rows of the interface settings table d_Outputintegration into a DataTable over MySQL. The
 * connection string comes from CnString, which must be set through the constructor or the property
 * before GetDataTable is called.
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
    /// 接口设置数据包 (d_Outputintegration)
    /// </summary>
    public class OutputintegrationService : IOutputintegrationService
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
        public OutputintegrationService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public OutputintegrationService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * FROM d_Outputintegration");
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
