/*
 * Contract used by ContactsListManager: a query by columns and condition, and add, update and
 * delete, each returning an int with a message through strReturn.
 */
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_ContactsList (personal contacts).
    /// </summary>
    public interface IContactsListService
    {
        DataTable GetDataTable(string fields, string condition);
        int Add(ContactsList model, out string strReturn);
        int Update(ContactsList model, out string strReturn);
        int Delete(int ID, out string strReturn);
    }
}
