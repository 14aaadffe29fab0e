/*
 * Forwards add, update, select and delete calls for remote storage records to a data-access object
 * from the factory, held in the rss field. Results and out messages are returned unchanged.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.LogLib;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class RemotelyStorageManager
    {
        private readonly IRemotelyStorageService rss = (IRemotelyStorageService)FactoryClass.CreateDataAccess("RemotelyStorageService");
        
        /// <summary>
        /// 添加方法
        /// </summary>
        /// <param name="remotelyStorage">添加信息</param>
        /// <param name="strReturn">执行结果</param>
        /// <returns></returns>
        public int add(RemotelyStorage remotelyStorage, out string strReturn)
        {
            strReturn = string.Empty;
            int result = rss.ADD(remotelyStorage, out strReturn);
            return result;
        }
        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="remotelyStorage">要更新的信息</param>
        /// <param name="strReturn">执行结果</param>
        /// <param name="where">更新条件</param>
        /// <returns></returns>
        public int update(RemotelyStorage remotelyStorage, out string strReturn, string where)
        {
            // update takes its where condition as the last parameter, after the out message, and
            // passes it to rss.Update in that same order.
            strReturn = string.Empty;
            int result = rss.Update(remotelyStorage, out strReturn, where);
            return result;
        }
        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns></returns>
        public DataTable Select(string where)
        {
            return rss.Select(where);
        }
        /// <summary>
        /// 删除方法
        /// </summary>
        /// <param name="id">待删除记录ID</param>
        /// <param name="strReturn">执行结果</param>
        /// <returns></returns>
        public int Delete(string id, out string strReturn)
        {
            // The record is identified by an id passed as a string, which goes to rss.Delete
            // without parsing.
            strReturn = string.Empty;
            int result = rss.Delete(id, out strReturn);
            return result;
        }
    }
}
