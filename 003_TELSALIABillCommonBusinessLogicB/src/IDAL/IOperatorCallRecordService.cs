using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of OperatorCallRecord (calls handled at the operator console).
    /// </summary>
    public interface IOperatorCallRecordService
    {
        int Add(OperatorCallRecord model, out string strReturn);
        int Update(OperatorCallRecord model, out string strReturn);
        DataTable GetDataTable(string condition);
    }
}
