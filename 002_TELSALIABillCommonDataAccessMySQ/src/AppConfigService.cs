/*
 * Stores application settings as key/value rows in the AppConfig table, reached through a
 * connection string that must be set first. GetModel reads a single value by key and wraps it in
 * an AppConfig model. Update writes a value with one upsert statement, so callers never need to
 * check whether the key already exists.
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
    /// 系统设置数据包 (AppConfig)
    /// </summary>
    public class AppConfigService : IAppConfigService
    {
        /// <summary>
        /// Null until supplied through the constructor or CnString; every query uses it as given.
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
        public AppConfigService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public AppConfigService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 得到一个对象实体, 没有该项时返回null
        /// </summary>
        public AppConfig GetModel(string ItemKey)
        {
            MySqlParameter[] parameters = {
					new MySqlParameter("?ItemKey", MySqlDbType.VarChar,100)             };
            parameters[0].Value = ItemKey;

            // Only ItemValue is queried; the key is taken back from the argument rather than
            // re-read from the row.
            object obj = MySqlExecuter.ExecuteScalar(CnString, "select ItemValue from AppConfig where ItemKey=?ItemKey", parameters);
            // A null scalar result stands for a missing key, so callers receive null instead of an
            // empty model.
            if (obj == null)
            {
                return null;
            }
            AppConfig model = new AppConfig();
            model.ItemKey = ItemKey;
            // ToString turns whatever scalar type came back into the model's string value.
            model.ItemValue = obj.ToString();
            return model;
        }

        /// <summary>
        /// 修改一条数据, 没有该项时增加
        /// </summary>
        public int Update(AppConfig model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("insert into AppConfig (ItemKey,ItemValue) values (?ItemKey,?ItemValue) ");
            // If the insert hits an existing key, the row's ItemValue is overwritten instead.
            // Saving key "A" twice therefore leaves one row holding the second value.
            sb.Append(" on duplicate key update ItemValue = ?ItemValue ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ItemKey", MySqlDbType.VarChar,100),
					new MySqlParameter("?ItemValue", MySqlDbType.VarChar,500)             };

            parameters[0].Value = model.ItemKey;
            parameters[1].Value = model.ItemValue;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // A nonzero result counts as failure, and the executer's last exception text is
            // returned through strReturn.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }
    }
}
