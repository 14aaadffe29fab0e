/*
 * Declares the operations on SensitiveStatistics rows. It has the same shape as the SensitiveSet
 * service: model writes, a filtered DataTable, and paging through PageSelect and SelectCount.
 */
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of SensitiveStatistics (sensitive word counts).
    /// </summary>
    public interface ISensitiveStatisticsService
    {
        int Add(SensitiveStatistics model, out string strReturn);
        int Update(SensitiveStatistics model, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
