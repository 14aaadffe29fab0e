using System.Data;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_CallRecord (billed calls).
    /// </summary>
    public interface ICallrecordService
    {
        DataTable GetDataTable(string condition);
    }
}
