/*
 * Finds the area of a phone number. GetMobileDic loads the mobile prefixes into a static
 * dictionary, and GetModelByCallNum searches it, or TelephoneareaManager's area-code dictionary
 * for numbers starting with "0". Both dictionaries start empty and are shared by all instances.
 * Until both loads have run, lookups return null.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 手机号码归属地数据业务类
    /// </summary>
    public class MobilareaManager
    {
        /// <summary>
        /// If the factory returns something that is not an IMobilareaService, this cast throws
        /// while the manager is being constructed.
        /// </summary>
        private readonly IMobilareaService dal = (IMobilareaService)FactoryClass.CreateDataAccess("MobilareaService");

        public MobilareaManager() { }

        /// <summary>
        /// 手机号码前7位 -> 归属地 (GetMobileDic 载入)
        /// </summary>
        private static Dictionary<string, Mobilarea> _MobileDic = new Dictionary<string, Mobilarea>();

        /// <summary>
        /// 载入手机信息库
        /// </summary>
        public Dictionary<string, Mobilarea> GetMobileDic()
        {
            Dictionary<string, Mobilarea> dic = new Dictionary<string, Mobilarea>();
            DataTable dt = dal.GetDataTable("");
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Mobilarea model = new Mobilarea();
                    model.Area = row["Area"].ToString();
                    model.AreaName = row["AreaName"].ToString();
                    // Indexer assignment, so a repeated MobileNumber keeps its last row instead of
                    // throwing.
                    dic[row["MobileNumber"].ToString()] = model;
                }
            }
            // The whole new dictionary is swapped in at once, so lookups keep using the old one
            // until loading finishes.
            _MobileDic = dic;
            return dic;
        }

        /// <summary>
        /// 号码的归属地: 手机号码查手机信息库, 0开头的固话查区号 (TelephoneareaManager.GetTelphoneDic); 查不到时返回null
        /// </summary>
        public Mobilarea GetModelByCallNum(string callNum)
        {
            Mobilarea model;
            // callNum must not be null. An empty string matches neither branch and gives null.
            if (callNum.Length == 11 && callNum.StartsWith("1"))
            {
                if (_MobileDic.TryGetValue(callNum.Substring(0, 7), out model))
                {
                    return model;
                }
            }
            else if (callNum.StartsWith("0"))
            {
                Dictionary<string, Mobilarea> telphoneDic = TelephoneareaManager._TelphoneDic;
                // Tries the longer code first. For "01012345678", "0101" is tried before "010".
                // The number must be longer than the code it matches.
                for (int len = 4; len >= 3; len--)
                {
                    if (callNum.Length > len && telphoneDic.TryGetValue(callNum.Substring(0, len), out model))
                    {
                        return model;
                    }
                }
            }
            return null;
        }
    }
}
