using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_WakeCacheRecord (wake-up calls waiting to be made).
    /// </summary>
    public interface IWakeCacheRecordService
    {
        int Add(WakeCacheRecord model, out string strReturn);
    }
}
