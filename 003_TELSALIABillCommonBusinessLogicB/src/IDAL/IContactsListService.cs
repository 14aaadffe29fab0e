using System.Data;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_ContactsList (personal contacts).
    /// </summary>
    public interface IContactsListService
    {
        DataTable GetDataTable(string fields, string condition);
    }
}
