using System.Data;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_Usingpbx (the exchange in use).
    /// </summary>
    public interface IUsingpbxService
    {
        DataTable GetDataTable(string condition);
    }
}
