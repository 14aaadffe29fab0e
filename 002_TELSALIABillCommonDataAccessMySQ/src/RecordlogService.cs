/*
 * Stores and reads rows of the MySQL table d_recordlog, where each row ties a call record to saved
 * file paths and names, record text and task ids. Every method builds its SQL in a StringBuilder
 * and hands it, with the connection string held in CnString, to MySqlExecuter, MySqlDatabase or
 * MySqlRecordset. CnString must be set, through the constructor or the property, before any query
 * runs. Add returns the new row id, other writes return what the executer reports, and Add,
 * Update, Update_New and Delete also hand a message back through an out string.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using Database;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    /// <summary>
    /// RecordLogService 录音日志
    /// </summary>
    public class RecordlogService : IRecordlogService
    {
        /// <summary>
        /// Connection string shared by every query in this class; it stays null until the
        /// constructor or the CnString setter assigns it.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        public RecordlogService() { }
        public RecordlogService(string CnString)
        {
            this._CnString = CnString;
        }

        //增加
        public int Add(Recordlog model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into d_recordlog(");
            sql.Append("CallRecordID,SavePath,FileName,RecordText,FileINName,task_id_IN,FileOUTName,task_id_OUT");
            sql.Append(") values (");
            sql.Append("?CallRecordID,?SavePath,?FileName,?RecordText,?FileINName,?task_id_IN,?FileOUTName,?task_id_OUT");
            // The trailing select @@IDENTITY runs in the same batch as the insert, so
            // ExecuteScalar yields the id generated for the new row, which becomes the return
            // value.
            sql.Append(");select @@IDENTITY ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
                    new MySqlParameter("?SavePath", MySqlDbType.VarChar,300),
                    new MySqlParameter("?FileName", MySqlDbType.VarChar,100),
                    new MySqlParameter("?RecordText", MySqlDbType.Text),
                    new MySqlParameter("?FileINName", MySqlDbType.VarChar,100),
                    new MySqlParameter("?task_id_IN", MySqlDbType.VarChar,100),
                    new MySqlParameter("?FileOUTName", MySqlDbType.VarChar,100),
                    new MySqlParameter("?task_id_OUT", MySqlDbType.VarChar,100)
                                            };
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.SavePath);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.FileName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.RecordText);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.FileINName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.task_id_IN);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.FileOUTName);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.task_id_OUT);
            // A null or non-numeric scalar leaves n at 0, while a result such as "57" parses to
            // 57.
            object obj = MySqlExecuter.ExecuteScalar(CnString, sql.ToString(), parameters);
            int n = 0;
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out n);
            }
            // Zero or less counts as a failed insert, and the message is taken from the executer's
            // last exception.
            if (n <= 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return n;
        }

        //修改
        public int Update(Recordlog model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder sql = new StringBuilder();
            sql.Append("update d_recordlog set ");
            // Only CallRecordID, SavePath and FileName are written here; RecordText and the IN/OUT
            // file and task columns keep their stored values.
            sql.Append(" CallRecordID = ?CallRecordID , ");
            sql.Append(" SavePath = ?SavePath , ");
            sql.Append(" FileName = ?FileName  ");
            sql.Append(" where RecordLogID=?RecordLogID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("?RecordLogID", MySqlDbType.Int32,11),
                    new MySqlParameter("?CallRecordID", MySqlDbType.Int32,11),
                    new MySqlParameter("?SavePath", MySqlDbType.VarChar,200),
                    new MySqlParameter("?FileName", MySqlDbType.VarChar,50)};
            // RecordLogID picks the row through the where clause; parameters bind by name, so
            // their position in the array does not decide where they go.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.RecordLogID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SavePath);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.FileName);


            // The count reported by ExecuteSQL is returned unchanged.
            int rows = MySqlExecuter.ExecuteSQL(CnString, sql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        #region  ExtensionMethod
        /// <summary>
        /// 动态更新某条记录的部分信息。
        /// </summary>
        public int Update_New(string Where, string FieldName, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_recordlog set ");
            // FieldName is used verbatim as the SET list and Where as the filter, so the caller
            // writes full SQL fragments; for example FieldName "FileName='a.wav'" with Where
            // "RecordLogID=5" produces "update d_recordlog set  FileName='a.wav'  where
            // RecordLogID=5".
            strSql.AppendFormat(" {0} ", FieldName);
            strSql.AppendFormat(" where {0} ", Where);
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql.ToString(), null);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        #endregion  ExtensionMethod

        //删除
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from d_recordlog ");
            // A blank or whitespace-only condition adds no where clause, so every row of
            // d_recordlog is deleted; a null condition throws when Trim is called.
            if (condition.Trim() != "")
            {
                sql.Append(" where " + condition);
            }
            int rows = MySqlExecuter.ExecuteSQL(CnString, sql.ToString());
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
        //是否存在
        public bool Exists(int RecordLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // Counting matches turns existence into a number: any result other than "0" gives
            // true, and a null scalar gives false.
            strSql.Append("select count(RecordLogID) from d_recordlog");
            strSql.Append(" where ");
            strSql.Append(" RecordLogID = ?RecordLogID  ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?RecordLogID", MySqlDbType.Int32)			};
            parameters[0].Value = RecordLogID;

            object obj = MySqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (obj != null)
            {
                if (obj.ToString() != "0")
                {
                    return true;
                }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
        //返回一个指定项
        public object GetObject(string filedName, string condition)
        {
            StringBuilder sql = new StringBuilder();
            // filedName is the select list as given, so it may name a column or an expression; the
            // result is whatever scalar the executer returns for that query.
            sql.AppendFormat("select {0} from d_recordlog ", filedName);
            // An empty condition means no filter; a null condition throws on Length.
            if (condition.Length > 0)
            {
                sql.Append(" where ");
                sql.Append(condition);
            }
            return MySqlExecuter.ExecuteScalar(CnString, sql.ToString(), null);
        }
        //返回一个指定项
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("select {0} from d_recordlog ", filedName);
            if (condition.Length > 0)
            {
                sql.Append(" where ");
                sql.Append(condition);
            }
            // The ordering text is appended after the filter, for example "RecordLogID DESC", to
            // decide the order of the rows the scalar is read from.
            if (orderField.Length > 0)
            {
                sql.Append(" ORDER BY ");
                sql.Append(orderField);
            }
            return MySqlExecuter.ExecuteScalar(CnString, sql.ToString(), null);
        }
        //得到一个对象实体
        public Recordlog GetModel(int RecordLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // Only these four columns are read, so the model's other fields keep their default
            // values.
            strSql.Append("select RecordLogID, CallRecordID, SavePath, FileName  ");
            strSql.Append("  from d_recordlog ");
            strSql.Append(" where RecordLogID=@RecordLogID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@RecordLogID", MySqlDbType.Int32)			};
            parameters[0].Value = RecordLogID;

            Recordlog model = new Recordlog();
            // The using block disposes the reader on both return paths.
            using (MySqlDataReader dataReader = MySqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
            if (dataReader.Read())
            {
                // A database NULL reads back as an empty string and is skipped, leaving the
                // default; int.Parse throws if the column holds non-numeric text.
                if (dataReader["RecordLogID"] != null && dataReader["RecordLogID"].ToString() != "")
                {
                    model.RecordLogID = int.Parse(dataReader["RecordLogID"].ToString());
                }
                if (dataReader["CallRecordID"] != null && dataReader["CallRecordID"].ToString() != "")
                {
                    model.CallRecordID = int.Parse(dataReader["CallRecordID"].ToString());
                }
                if (dataReader["SavePath"] != null && dataReader["SavePath"].ToString() != "")
                {
                    model.SavePath = dataReader["SavePath"].ToString();
                }
                if (dataReader["FileName"] != null && dataReader["FileName"].ToString() != "")
                {
                    model.FileName = dataReader["FileName"].ToString();
                }

                return model;

            }
            else
            {
                // A missing row gives null rather than an empty model, so callers must check
                // before use.
                return null;
            }
            }
        }
        //返回datatable
        public DataTable GetDataTable(string condition)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * FROM d_recordlog");
            // As in Delete, a blank condition returns every row of the table, and a null condition
            // throws on Trim.
            if (condition.Trim() != "")
            {
                sql.Append(" where " + condition);
            }
            // The query is opened through MySqlRecordset and its result comes back as a DataTable.
            MySqlRecordset msr = new MySqlRecordset();
            msr.Open(sql.ToString(), CnString);
            return msr.DataTable;
        }
        /// <summary>
        /// 变更语音文本：ID 为 update 时批量标记，为 RepeatUpdate 时替换通话记录ID，否则按录音日志ID更新文本
        /// </summary>
        public int UpdateYuYin(string ID,string RecordText)
        {
            // ID acts as a mode switch as well as a key: two literal values select batch actions,
            // and any other value is treated as a RecordLogID.
            if (ID == "update")
            {
                // This branch updates every row whose RecordText equals either of the two
                // literals, setting it to one fixed literal, and returns the executer's result.
                string sql = string.Format("update d_RecordLog set RecordText='1&&' where RecordText='1' or RecordText='空'", RecordText, ID);
                int flag = MySqlExecuter.ExecuteSQL(CnString, sql, null);
                return flag;
            }
            else if (ID == "RepeatUpdate")
            {
                // RecordText carries an "old,new" pair of call record ids; for example "12,34"
                // moves every log row with CallRecordID 12 to CallRecordID 34, and text after a
                // second comma is ignored.
                if (RecordText.Contains(","))
                {
                    string sql = "update d_RecordLog set CallRecordID=?NewCallRecordID where CallRecordID=?OldCallRecordID";
                    MySqlParameter[] parameters = {
                            new MySqlParameter("?NewCallRecordID", RecordText.Split(',')[1]),
                            new MySqlParameter("?OldCallRecordID", RecordText.Split(',')[0])};
                    int flag = MySqlExecuter.ExecuteSQL(CnString, sql, parameters);
                    return flag;
                }
                else
                    return -1;
            }
            else
            {
                // In the default branch ID is bound as the RecordLogID of the single row whose
                // text is replaced with RecordText.
                string sql = "update d_RecordLog set RecordText=?RecordText where RecordLogID=?RecordLogID";
                MySqlParameter[] parameters = {
                        new MySqlParameter("?RecordText", RecordText),
                        new MySqlParameter("?RecordLogID", ID)};
                int flag = MySqlExecuter.ExecuteSQL(CnString, sql, parameters);
                return flag;
            }

        }
    }
}
