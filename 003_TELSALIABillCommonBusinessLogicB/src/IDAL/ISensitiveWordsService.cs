/*
 * Declares the operations on SensitiveWords. Add takes a plain string rather than a model, while
 * Update takes the model and GetModel fetches one by int ID.
 */
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of s_SensitiveWords (sensitive words).
    /// </summary>
    public interface ISensitiveWordsService
    {
        int Add(string ss, out string strReturn);
        int Update(SensitiveWords model, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
        SensitiveWords GetModel(int ID);
    }
}
