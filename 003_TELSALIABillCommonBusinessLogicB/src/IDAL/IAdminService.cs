using System.Data;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_Admin (users of the program) and d_AdminAuthority (the extensions a user may see).
    /// </summary>
    public interface IAdminService
    {
        DataTable GetDataTable(string condition);
        DataTable GetDataTableAuthority_Name(string condition);
        int UpdatePassWord(string userName, string passWord, out string strReturn);
    }
}
