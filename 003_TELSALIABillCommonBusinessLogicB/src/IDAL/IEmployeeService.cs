using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_Employee (extensions and hotel rooms).
    /// </summary>
    public interface IEmployeeService
    {
        DataTable GetDataTable(string condition);
        int Update_Wineshop(Employee model, out string strReturn);
    }
}
