/*
 * Passes a condition to the contacts-directory data service and returns its table unchanged.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 通讯录目录数据业务类
    /// </summary>
    public class ContactsDirectoryManager
    {
        /// <summary>
        /// Created by FactoryClass at construction, so a missing data-access assembly or type
        /// throws from the constructor.
        /// </summary>
        private readonly IContactsDirectoryService dal = (IContactsDirectoryService)FactoryClass.CreateDataAccess("ContactsDirectoryService");

        public ContactsDirectoryManager() { }

        /// <summary>
        /// 获得目录数据 (ContactsDirectoryID, ContactsDirectoryName, ParentContactsDirectoryID)
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
    }
}
