using System.Data;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_Mobilarea (areas of mobile number prefixes).
    /// </summary>
    public interface IMobilareaService
    {
        DataTable GetDataTable(string condition);
    }
}
