using System.Data;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_ContactsDirectory (folders of the contacts).
    /// </summary>
    public interface IContactsDirectoryService
    {
        DataTable GetDataTable(string condition);
    }
}
