using System.Data;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_Trunk (outside lines).
    /// </summary>
    public interface ITrunkService
    {
        DataTable GetDataTable(string condition);
    }
}
