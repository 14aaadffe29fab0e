using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of AppConfig (settings stored as key and value).
    /// </summary>
    public interface IAppConfigService
    {
        AppConfig GetModel(string ItemKey);
        int Update(AppConfig model, out string strReturn);
    }
}
