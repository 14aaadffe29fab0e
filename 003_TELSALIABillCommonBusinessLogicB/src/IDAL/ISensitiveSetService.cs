/*
 * Declares the operations on SensitiveSet rows. It covers writes that return an int and text, a
 * filtered DataTable, and PageSelect and SelectCount for paging over a where text.
 */
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of SensitiveSet (sensitive word settings).
    /// </summary>
    public interface ISensitiveSetService
    {
        int Add(SensitiveSet model, out string strReturn);
        int Update(SensitiveSet model, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
