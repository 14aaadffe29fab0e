/*
 * Queues a pending wake-up by passing the model and the returned text straight through to a
 * data-access object resolved by name through the factory.
 */
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 待叫醒数据业务类
    /// </summary>
    public class WakeCacheRecordManager
    {
        private readonly IWakeCacheRecordService dal = (IWakeCacheRecordService)FactoryClass.CreateDataAccess("WakeCacheRecordService");

        public WakeCacheRecordManager() { }

        /// <summary>
        /// 增加一条待叫醒记录
        /// </summary>
        public int Add(WakeCacheRecord model, out string strReturn)
        {
            // dal.Add assigns strReturn through its own out parameter, so this empty value is
            // always replaced.
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }
    }
}
