using System.Data;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_Outputintegration (interface switches of the hotel system).
    /// </summary>
    public interface IOutputintegrationService
    {
        DataTable GetDataTable(string condition);
    }
}
