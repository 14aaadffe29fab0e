using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_RecordCDR (call detail records of recordings).
    /// </summary>
    public interface IRecordCDRService
    {
        int Add(RecordCDRInfo model, out string strReturn);
        int Update(string Set, string Where, out string strReturn);
        DataTable Select(string ColumnName, string TableName, string Where);
        int Delete(string condition, out string strReturn);
    }
}
