/*
 * Passes user data requests straight to an IAdminService obtained from the factory. It returns
 * user rows, the extensions a user may view, and the result of a password change keyed by user
 * name, adding no logic of its own.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 用户数据业务类
    /// </summary>
    public class AdminManager
    {
        /// <summary>
        /// Each manager instance asks the factory for the implementation registered under
        /// "AdminService". The cast throws InvalidCastException if the returned object does not
        /// implement IAdminService.
        /// </summary>
        private readonly IAdminService dal = (IAdminService)FactoryClass.CreateDataAccess("AdminService");

        public AdminManager() { }

        /// <summary>
        /// 获得用户数据 (AdminID, UserName, PassWord, TrueName, FunctionAuthority)
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }

        /// <summary>
        /// 获得用户可查看的分机 (ExtensionNum)
        /// </summary>
        public DataTable GetDataTableAuthority_Name(string strWhere)
        {
            return dal.GetDataTableAuthority_Name(strWhere);
        }

        /// <summary>
        /// 修改用户密码 (按UserName)
        /// </summary>
        public int UpdatePassWord(string userName, string passWord, out string strReturn)
        {
            // This empty value is always replaced by the data layer's own out value on the next
            // line.
            strReturn = string.Empty;
            int result = dal.UpdatePassWord(userName, passWord, out strReturn);
            return result;
        }
    }
}
