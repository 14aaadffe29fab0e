/*
 * Reads department rows from d_department over MySQL, either as a table or as one record looked up
 * by ID. Every query uses the connection string in CnString, so it must be set through the
 * constructor or the property before the first call. The two table queries differ only in their
 * column list, while GetModel fetches just the name column through a parameterized scalar query.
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
    /// 部门数据包 (d_department)
    /// </summary>
    public class DepartmentService : IDepartmentService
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
        public DepartmentService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public DepartmentService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * FROM d_department");
            // The condition is appended verbatim after " where ", so it must be a predicate
            // without that keyword, such as "DepartmentID=3". Blank or whitespace text returns
            // every row, and a null condition throws from Trim.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            MySqlRecordset objRst = new MySqlRecordset();
            objRst.Open(sb.ToString(), CnString);
            return objRst.DataTable;
        }

        /// <summary>
        /// 返回部门树所需的列
        /// </summary>
        public DataTable GetDataTable_New(string condition)
        {
            StringBuilder sb = new StringBuilder();
            // Only these three columns come back, so a caller reading any other d_department
            // column from this table will not find it.
            sb.Append("select DepartmentID,DepartmentName,ParentDepartmentID FROM d_department");
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            MySqlRecordset objRst = new MySqlRecordset();
            objRst.Open(sb.ToString(), CnString);
            return objRst.DataTable;
        }

        /// <summary>
        /// 得到一个对象实体, 没有时返回null
        /// </summary>
        public Department GetModel(int DepartmentID)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?DepartmentID", MySqlDbType.Int32,11)             };
            parameters[0].Value = DepartmentID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, "select DepartmentName from d_department where DepartmentID=?DepartmentID", parameters);
            // A null scalar is taken to mean that no row matched, and the method then returns null
            // rather than an empty Department.
            if (obj == null)
            {
                return null;
            }
            Department model = new Department();
            // The returned model carries only the ID passed in and the name; its other properties
            // keep their defaults.
            model.DepartmentID = DepartmentID;
            model.DepartmentName = obj.ToString();
            return model;
        }
    }
}
