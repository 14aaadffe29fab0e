/*
 * Manages the s_SensitiveWords table in MySQL, where each row holds an ID and a Words value,
 * through a connection string supplied when the object is built. Add takes the bare word as a
 * string, while Update and GetModel work with a SensitiveWords object keyed by ID. Add, Update and
 * GetModel bind their values as parameters. Delete and GetDataTable add a raw condition after
 * WHERE. Errors from the insert and the update come back through strReturn, and GetModel returns
 * null when no row matches.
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
    public class SensitiveWordsService : ISensitiveWordsService
    {
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// This is the only constructor, so every instance starts with a connection string,
        /// although the CnString property can replace it later.
        /// </summary>
        public SensitiveWordsService(string CnString)
        {
            this._CnString = CnString;
        }

        #region ISensitiveWordsService 成员

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string ss, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("insert into s_SensitiveWords(");
            sb.Append("Words");
            sb.Append(") values (");
            sb.Append("?Words");
            sb.Append(") ");

            MySqlParameter[] parameters = {
					new MySqlParameter("?Words", MySqlDbType.VarChar,50)             };

            // The word is bound directly as the only column value and is limited to a VarChar of
            // size 50.
            parameters[0].Value = ss;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // A nonzero result counts as a failure, and MySqlExecuter.LastException supplies the
            // message returned in strReturn.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }

        #endregion

        #region ISensitiveWordsService 成员
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("delete from s_SensitiveWords ");
            // A whitespace-only or empty condition deletes every word, and a null condition makes
            // Trim throw before anything runs.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString());

            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }

        #endregion

        #region ISensitiveWords 成员

        /// <summary>
        /// Looks up one row by ID and maps it onto a new SensitiveWords object, or returns null if
        /// no row exists.
        /// </summary>
        public SensitiveWords GetModel(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID, Words  ");
            strSql.Append("  from s_SensitiveWords ");
            strSql.Append(" where ID=?ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32)			};
            parameters[0].Value = ID;

            SensitiveWords model = new SensitiveWords();
            // The using block disposes the reader on both return paths.
            using (MySqlDataReader dr = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dr.Read())
            {

                // Each column is copied only if its text is not empty, so an empty Words value
                // leaves model.Words at its default. The ID text is read back with int.Parse.
                if (dr["ID"] != null && dr["ID"].ToString() != "")
                {
                    model.Id = int.Parse(dr["ID"].ToString());
                }
                if (dr["Words"] != null && dr["Words"].ToString() != "")
                {
                    model.Words = dr["Words"].ToString();
                }

                return model;
            }
            else
            {
                // Returning null rather than an empty model lets callers tell that no row has this
                // ID.
                return null;
            }
            }
        }




        public DataTable GetDataTable(string condition)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * FROM s_SensitiveWords");
            // The same rule as Delete applies: a blank condition returns all rows, and a null
            // condition throws.
            if (condition.Trim() != "")
                sb.Append(" where " + condition);

            MySqlRecordset objRst = new MySqlRecordset();
            objRst.Open(sb.ToString(), CnString);
            return objRst.DataTable;
        }

        #endregion

        #region ISensitiveWordsService 成员


        public int Update(SensitiveWords model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("update s_SensitiveWords set ");
            sb.Append(" Words = ?Words ");
            sb.Append(" where ID=?ID ");
            // Parameters are matched by name, so ?ID coming first in the array does not affect its
            // use in the WHERE clause.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32,11),
					new MySqlParameter("?Words", MySqlDbType.VarChar,50)             };

            parameters[0].Value = model.Id;
            parameters[1].Value = model.Words;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            if (returnvar != 0)
            {
                // Errors are reported the same way as in Add: a nonzero result copies the message
                // of LastException into strReturn.
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }
        #endregion
    }
}
