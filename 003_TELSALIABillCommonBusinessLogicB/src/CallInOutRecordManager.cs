/*
 * Business-layer wrapper over a call in/out record data-access object: each method passes its
 * arguments unchanged to the same-named method on that object and returns its result.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	public class CallInOutRecordManager
	{
        /// <summary>
        /// Resolved once per manager instance from the factory by its key string and cast to the
        /// interface; if the returned object does not implement it, construction fails with
        /// InvalidCastException.
        /// </summary>
        private readonly ICallInOutRecordService dal = (ICallInOutRecordService)FactoryClass.CreateDataAccess("CallInOutRecordService");
		public CallInOutRecordManager()
		{		}
        #region 添加一条记录
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model">记录内容</param>
        /// <returns>0-成功</returns>
        public int Add(TELSALIA.BillCommon.Models.DataModel.CallInOutRecord model, out string strReturn)
        {
            return dal.Add(model,out strReturn);
        }
        #endregion
        #region 删除一条记录
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>0-成功,-1-删除失败,-2-未删除记录</returns>
        public int Delete(string condition, out string strReturn)
        {
            // The condition text reaches the data layer exactly as given, and so does the numeric
            // return code.
            return dal.Delete(condition, out strReturn);
        }
        #endregion
        #region 获取数据列表
        /// <summary>
        /// 获取数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            return dal.GetDataTable(condition);
        }
        #endregion
    }
}
