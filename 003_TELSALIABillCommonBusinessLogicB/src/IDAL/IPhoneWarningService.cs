/*
 * Declares the data operations for PhoneWarning settings. Writes return an int plus text through
 * strReturn, reads return a DataTable, and PageSelect and SelectCount page over a where text.
 */
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_PhoneWarning (phone warning settings).
    /// </summary>
    public interface IPhoneWarningService
    {
        int Add(PhoneWarning model, out string strReturn);
        int Update(PhoneWarning model, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
