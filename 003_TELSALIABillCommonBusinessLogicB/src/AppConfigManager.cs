/*
 * Reads and writes system settings through an IAppConfigService from the factory. Missing settings
 * are turned into an empty string, while updates pass through unchanged.
 */
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 系统设置数据业务类
    /// </summary>
    public class AppConfigManager
    {
        /// <summary>
        /// The implementation is resolved by the name "AppConfigService" when the manager is
        /// constructed, and the cast throws if the object does not match.
        /// </summary>
        private readonly IAppConfigService dal = (IAppConfigService)FactoryClass.CreateDataAccess("AppConfigService");

        public AppConfigManager() { }

        /// <summary>
        /// 获得设置项的值, 没有该项时为空字符串
        /// </summary>
        public string GetModel(string ItemKey)
        {
            AppConfig model = dal.GetModel(ItemKey);
            // A missing item and a null value both become string.Empty, so callers cannot tell
            // them apart from an item stored as an empty string.
            if (model == null || model.ItemValue == null)
            {
                return string.Empty;
            }
            return model.ItemValue;
        }

        /// <summary>
        /// 修改设置项, 没有该项时增加
        /// </summary>
        public int Update(AppConfig model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        }
    }
}
