/*
 * Contract for phone warning records: add and update by model, delete by condition text, each
 * returning an int with a message through strReturn, plus a plain query and paged reads where
 * PageSelect and SelectCount take a condition text.
 */
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_PhoneWarningRecord (phone warning records).
    /// </summary>
    public interface IPhoneWarningRecordService
    {
        int Add(PhoneWarningRecord model, out string strReturn);
        int Update(PhoneWarningRecord model, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
