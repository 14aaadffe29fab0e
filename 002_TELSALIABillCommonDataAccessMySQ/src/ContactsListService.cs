/*
 * Manages personal contacts in d_ContactsList through a connection string that must be set first.
 * GetDataTable lets the caller choose both the columns and a raw WHERE clause. Add and Update
 * share one parameter builder, so the same ten named parameters go with every write, and each
 * statement uses only those it names. Delete removes a row by ID. Each write returns the
 * executer's result and, when that is nonzero, copies its last exception message into strReturn.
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
    /// 个人通讯录数据包 (d_ContactsList)
    /// </summary>
    public class ContactsListService : IContactsListService
    {
        /// <summary>
        /// Null until supplied through the constructor or CnString; each statement uses it
        /// unchanged.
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
        public ContactsListService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public ContactsListService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 返回DataTable (fields: 查询的列)
        /// </summary>
        public DataTable GetDataTable(string fields, string condition)
        {
            StringBuilder sb = new StringBuilder();
            // fields is pasted in as the column list. For example, fields "ID,ContactName" with
            // condition "UserName='x'" gives "select ID,ContactName FROM d_ContactsList where
            // UserName='x'".
            sb.Append("select " + fields + " FROM d_ContactsList");
            // A blank condition returns every contact, and a null condition throws on Trim.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            MySqlRecordset objRst = new MySqlRecordset();
            objRst.Open(sb.ToString(), CnString);
            return objRst.DataTable;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ContactsList model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("insert into d_ContactsList (");
            sb.Append("UserName,ContactName,CompanyName,DepartmentName,JobTitle,OfficePhone,MobilePhone,Mail,ContactsDirectoryID");
            sb.Append(") values (");
            // ?ID is bound but never referenced here, so the row's ID comes from the table rather
            // than from model.ID.
            sb.Append("?UserName,?ContactName,?CompanyName,?DepartmentName,?JobTitle,?OfficePhone,?MobilePhone,?Mail,?ContactsDirectoryID");
            sb.Append(") ");
            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), Parameters(model));

            // A nonzero result is treated as failure, and the executer's last exception message is
            // returned.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }

        /// <summary>
        /// 修改一条数据 (目录不变)
        /// </summary>
        public int Update(ContactsList model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("update d_ContactsList set ");
            sb.Append(" UserName = ?UserName , ");
            sb.Append(" ContactName = ?ContactName , ");
            sb.Append(" CompanyName = ?CompanyName , ");
            sb.Append(" DepartmentName = ?DepartmentName , ");
            sb.Append(" JobTitle = ?JobTitle , ");
            sb.Append(" OfficePhone = ?OfficePhone , ");
            sb.Append(" MobilePhone = ?MobilePhone , ");
            // ContactsDirectoryID is bound but not assigned here, so an update keeps the contact
            // in its current directory.
            sb.Append(" Mail = ?Mail  ");
            // model.ID selects the row to change; an ID that matches no row changes nothing.
            sb.Append(" where ID=?ID ");
            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), Parameters(model));

            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int ID, out string strReturn)
        {
            strReturn = string.Empty;
            // Only the ID parameter is needed, so a single named parameter is built inline instead
            // of using Parameters.
            int returnvar = MySqlExecuter.ExecuteSQL(CnString, "delete from d_ContactsList where ID=?ID", new MySqlParameter("?ID", ID));

            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }

        /// <summary>
        /// Builds the named parameters for both Add and Update from one model. Each statement uses
        /// only the names it mentions, so a new column needs an entry here and a placeholder in the
        /// SQL that should write it.
        /// </summary>
        private static MySqlParameter[] Parameters(ContactsList model)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32,11),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ContactName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CompanyName", MySqlDbType.VarChar,100),
					new MySqlParameter("?DepartmentName", MySqlDbType.VarChar,100),
					new MySqlParameter("?JobTitle", MySqlDbType.VarChar,50),
					new MySqlParameter("?OfficePhone", MySqlDbType.VarChar,50),
					new MySqlParameter("?MobilePhone", MySqlDbType.VarChar,50),
					new MySqlParameter("?Mail", MySqlDbType.VarChar,100),
					new MySqlParameter("?ContactsDirectoryID", MySqlDbType.Int32,11)             };

            // Values are assigned by array index, so these lines must follow the same order as the
            // parameter list above.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.UserName;
            parameters[2].Value = model.ContactName;
            parameters[3].Value = model.CompanyName;
            parameters[4].Value = model.DepartmentName;
            parameters[5].Value = model.JobTitle;
            parameters[6].Value = model.OfficePhone;
            parameters[7].Value = model.MobilePhone;
            parameters[8].Value = model.Mail;
            parameters[9].Value = model.ContactsDirectoryID;
            return parameters;
        }
    }
}
