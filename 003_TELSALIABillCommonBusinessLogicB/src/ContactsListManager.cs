/*
 * Wraps the personal-contacts data service. Queries pass the chosen columns and condition straight
 * through, and Add, Update and Delete forward a model or ID and hand back the service's int result
 * and message. GetModel reads only the name, office phone and mobile phone of the first matching
 * row.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 个人通讯录数据业务类
    /// </summary>
    public class ContactsListManager
    {
        private readonly IContactsListService dal = (IContactsListService)FactoryClass.CreateDataAccess("ContactsListService");

        public ContactsListManager() { }

        /// <summary>
        /// 获得通讯录数据
        /// </summary>
        /// <param name="fields">查询的列</param>
        /// <param name="strWhere">条件</param>
        public DataTable GetDataTable(string fields, string strWhere)
        {
            return dal.GetDataTable(fields, strWhere);
        }

        /// <summary>
        /// 增加一个联系人
        /// </summary>
        public int Add(ContactsList model, out string strReturn)
        {
            strReturn = string.Empty;
            // The int is returned to the caller unchanged, and strReturn carries whatever the
            // data-access layer assigned.
            int result = dal.Add(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 修改一个联系人 (按ID)
        /// </summary>
        public int Update(ContactsList model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 删除一个联系人
        /// </summary>
        public int Delete(int ID, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Delete(ID, out strReturn);
            return result;
        }

        /// <summary>
        /// 获得第一个符合条件的联系人, 没有时返回null
        /// </summary>
        public ContactsList GetModel(string strWhere)
        {
            // Only the three columns the model fills are requested, so the other ContactsList
            // properties stay at their defaults.
            DataTable dt = dal.GetDataTable("ContactName,OfficePhone,MobilePhone", strWhere);
            // No table or no rows gives null, so callers must check before use; when several rows
            // match, all rows after the first are ignored.
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            ContactsList model = new ContactsList();
            model.ContactName = dt.Rows[0]["ContactName"].ToString();
            model.OfficePhone = dt.Rows[0]["OfficePhone"].ToString();
            model.MobilePhone = dt.Rows[0]["MobilePhone"].ToString();
            return model;
        }
    }
}
