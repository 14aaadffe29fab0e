/*
 * Queues a pending wake-up by inserting one row into d_WakeCacheRecord: extension, WakeNum, wake
 * time, state and a spare text field. Add uses the connection string in CnString and returns the
 * executor's result. A nonzero result is treated as failure and its error message is copied into
 * strReturn.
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
    /// 待叫醒数据包 (d_WakeCacheRecord)
    /// </summary>
    public class WakeCacheRecordService : IWakeCacheRecordService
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
        public WakeCacheRecordService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public WakeCacheRecordService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WakeCacheRecord model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("insert into d_WakeCacheRecord (");
            // The five columns and five placeholders must keep the same order. No ID column is
            // written.
            sb.Append("ExtensionNum,WakeNum,WakeDate,WakeState,ReservedFile");
            sb.Append(") values (");
            sb.Append("?ExtensionNum,?WakeNum,?WakeDate,?WakeState,?ReservedFile");
            sb.Append(") ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ExtensionNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?WakeNum", MySqlDbType.Int32,11),
					new MySqlParameter("?WakeDate", MySqlDbType.DateTime),
					new MySqlParameter("?WakeState", MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,100)             };

            parameters[0].Value = model.ExtensionNum;
            parameters[1].Value = model.WakeNum;
            // WakeDate is bound as DateTime with no DBNull fallback. WakeNum and WakeState are
            // Int32, and ExtensionNum is text of up to 50 characters.
            parameters[2].Value = model.WakeDate;
            parameters[3].Value = model.WakeState;
            parameters[4].Value = model.ReservedFile;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // Nonzero is handled as failure, and strReturn takes the static
            // MySqlExecuter.LastException message. Zero leaves strReturn empty.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }
    }
}
