using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_WakeRecord (wake-up calls and their results).
    /// </summary>
    public interface IWakeRecordService
    {
        int Add(WakeRecord model, out string strReturn);
        DataTable GetDataTable(string condition);
    }
}
