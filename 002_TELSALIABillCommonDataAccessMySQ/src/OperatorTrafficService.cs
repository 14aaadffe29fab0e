/*
 * Inserts operator traffic totals into the OperatorTraffic table: answered, missed, inbound,
 * outbound, consultation and blind-transfer counts per job number. Add builds a parameterized
 * insert from the model using the connection string in CnString. It returns the executor's result,
 * treating any nonzero value as failure and placing the error message in strReturn.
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
    /// 话务量数据包 (OperatorTraffic)
    /// </summary>
    public class OperatorTrafficService : IOperatorTrafficService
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
        public OperatorTrafficService()
        {
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="CnString">数据库连接字符串</param>
        public OperatorTrafficService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(OperatorTraffic model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("insert into OperatorTraffic (");
            // The nine columns and nine placeholders must stay in the same order, and the names,
            // including CallInCout, must match the table's columns exactly.
            sb.Append("JobNum,TrueName,AnswerCount,MissedCount,CallInCout,CallOutCount,ConsultationCount,BlindTransferCount,ReservedFile");
            sb.Append(") values (");
            sb.Append("?JobNum,?TrueName,?AnswerCount,?MissedCount,?CallInCout,?CallOutCount,?ConsultationCount,?BlindTransferCount,?ReservedFile");
            sb.Append(") ");
            // The six counts are bound as Int32, while JobNum and TrueName take up to 50
            // characters and ReservedFile up to 100.
            MySqlParameter[] parameters = {
					new MySqlParameter("?JobNum", MySqlDbType.VarChar,50),
					new MySqlParameter("?TrueName", MySqlDbType.VarChar,50),
					new MySqlParameter("?AnswerCount", MySqlDbType.Int32,11),
					new MySqlParameter("?MissedCount", MySqlDbType.Int32,11),
					new MySqlParameter("?CallInCout", MySqlDbType.Int32,11),
					new MySqlParameter("?CallOutCount", MySqlDbType.Int32,11),
					new MySqlParameter("?ConsultationCount", MySqlDbType.Int32,11),
					new MySqlParameter("?BlindTransferCount", MySqlDbType.Int32,11),
					new MySqlParameter("?ReservedFile", MySqlDbType.VarChar,100)             };

            // Index positions follow the array above. For example, index 4 carries CallInCout and
            // index 8 carries ReservedFile.
            parameters[0].Value = model.JobNum;
            parameters[1].Value = model.TrueName;
            parameters[2].Value = model.AnswerCount;
            parameters[3].Value = model.MissedCount;
            parameters[4].Value = model.CallInCout;
            parameters[5].Value = model.CallOutCount;
            parameters[6].Value = model.ConsultationCount;
            parameters[7].Value = model.BlindTransferCount;
            parameters[8].Value = model.ReservedFile;

            int returnvar = MySqlExecuter.ExecuteSQL(CnString, sb.ToString(), parameters);

            // A nonzero result is treated as failure, and strReturn receives the message of the
            // static MySqlExecuter.LastException. Zero leaves it empty.
            if (returnvar != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }

            return returnvar;
        }
    }
}
