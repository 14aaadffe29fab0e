using System.Data;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_Telephonearea (areas of landline area codes).
    /// </summary>
    public interface ITelephoneareaService
    {
        DataTable GetDataTable(string condition);
    }
}
