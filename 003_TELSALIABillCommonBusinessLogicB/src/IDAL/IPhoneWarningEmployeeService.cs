using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_PhoneWarningEmployee (employees under phone warning).
    /// </summary>
    public interface IPhoneWarningEmployeeService
    {
        int Add(PhoneWarningEmployee model, out string strReturn);
        int Update(PhoneWarningEmployee model, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
    }
}
