/*
 * Manages the remote storage connection settings in d_RemotelyStorage: connection type, server,
 * path, port, credentials, sync mode, upload cycle and upload time. Select, Delete and Update each
 * add a caller's filter text after a fixed WHERE clause using " and ", so an empty filter adds
 * nothing. ADD and Update bind all nine setting columns by name from a RemotelyStorage model. The
 * write methods return ExecuteSQL's result, treat any non-zero value as failure and then copy
 * MySqlExecuter.LastException's message into strReturn. The connection string can only be supplied
 * through the constructor or the CnString property.
 */
using System;
using System.Data;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.MySQLDAL
{
    public class RemotelyStorageService : IRemotelyStorageService
    {
        /// <summary>
        /// Holds the connection string given to the constructor; the property can replace it later.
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
        /// The only constructor, so every instance starts with a connection string.
        /// </summary>
        public RemotelyStorageService(string CnString)//有参构造函数
        {
            _CnString = CnString;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="where">条件</param>
        public DataTable Select(string @where)
        {
            MySqlRecordset rs = new MySqlRecordset();
            // A null filter throws on Length. Only a non-empty one gets the " and " joiner.
            if (@where.Length > 0)
            {
                @where = " and " + @where;
            }

            // The fixed 1=1 lets any filter attach with " and ": "Port=21" gives select * from
            // d_RemotelyStorage where 1=1  and Port=21, and an empty filter returns every row.
            string strSql = "select * from d_RemotelyStorage where 1=1 " + @where;
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">条件</param>
        public int Delete(string id, out string strReturn)
        {
            strReturn = string.Empty;
            // Despite its name, id is SQL condition text, for example "ID=3", which becomes
            // "delete from d_RemotelyStorage where 1=1  and ID=3".
            if (id.Length > 0)
            {
                id = " and " + id;
            }
            // An empty id leaves only 1=1, so every row in the table is deleted.
            string strSql = string.Format("delete from d_RemotelyStorage where 1=1 {0}", id);
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql);
            // A result of 0 counts as success; any other value takes the last recorded exception's
            // message.
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public int Update(RemotelyStorage remotelyStorage, out string strReturn, string @where)
        {
            // A non-empty filter is added after the statement's fixed WHERE condition with " and
            // "; an empty one adds nothing.
            if (@where.Length > 0)
            {
                @where = " and " + @where;
            }
            strReturn = string.Empty;
            string strSql = "update d_RemotelyStorage set ConnectionType=?ConnectionType,ServerAddress=?ServerAddress,StoragePath=?StoragePath,Port=?Port,UserName=?UserName,PassWord=?PassWord,SynMode=?SynMode,UploadCycle=?UploadCycle,UploadTime=?UploadTime where 1+1 " + @where;
            // No key parameter is bound, so which rows change depends only on the WHERE text, and
            // all nine columns are overwritten in each of them.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("?ConnectionType", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?ServerAddress", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?StoragePath", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?Port", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?UserName", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?PassWord", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?SynMode", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?UploadCycle", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?UploadTime", MySql.Data.MySqlClient.MySqlDbType.DateTime)};
            // The index order matches the parameter array, so each model property goes to its own
            // column.
            parameters[0].Value = remotelyStorage.ConnectionType;
            parameters[1].Value = remotelyStorage.ServerAddress;
            parameters[2].Value = remotelyStorage.StoragePath;
            parameters[3].Value = remotelyStorage.Port;
            parameters[4].Value = remotelyStorage.UserName;
            parameters[5].Value = remotelyStorage.PassWord;
            parameters[6].Value = remotelyStorage.SynMode;
            parameters[7].Value = remotelyStorage.UploadCycle;
            parameters[8].Value = remotelyStorage.UploadTime;
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql, parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 增加
        /// </summary>
        public int ADD(RemotelyStorage remotelyStorage, out string strReturn)

        {
            strReturn = string.Empty;
            // The insert names the nine setting columns only, so any key column is filled by the
            // table.
            string strSql = "insert into d_RemotelyStorage(ConnectionType,ServerAddress,StoragePath,Port,UserName,PassWord,SynMode,UploadCycle,UploadTime) values(?ConnectionType,?ServerAddress,?StoragePath,?Port,?UserName,?PassWord,?SynMode,?UploadCycle,?UploadTime)";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("?ConnectionType", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?ServerAddress", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?StoragePath", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?Port", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?UserName", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?PassWord", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?SynMode", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("?UploadCycle", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
					new MySql.Data.MySqlClient.MySqlParameter("?UploadTime", MySql.Data.MySqlClient.MySqlDbType.DateTime)};
            parameters[0].Value = remotelyStorage.ConnectionType;
            parameters[1].Value = remotelyStorage.ServerAddress;
            parameters[2].Value = remotelyStorage.StoragePath;
            parameters[3].Value = remotelyStorage.Port;
            parameters[4].Value = remotelyStorage.UserName;
            parameters[5].Value = remotelyStorage.PassWord;
            parameters[6].Value = remotelyStorage.SynMode;
            parameters[7].Value = remotelyStorage.UploadCycle;
            parameters[8].Value = remotelyStorage.UploadTime;
            // As with Update, 0 means success, and any other value fills strReturn from
            // MySqlExecuter.LastException.
            int rows = MySqlExecuter.ExecuteSQL(CnString, strSql, parameters);
            if (rows != 0)
            {
                strReturn = MySqlExecuter.LastException.Message;
            }
            return rows;
        }
    }
}
