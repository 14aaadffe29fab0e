using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of OperatorTraffic (counts of the operator console calls).
    /// </summary>
    public interface IOperatorTrafficService
    {
        int Add(OperatorTraffic model, out string strReturn);
    }
}
