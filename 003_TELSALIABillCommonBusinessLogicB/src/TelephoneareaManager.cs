/*
 * Loads the landline area codes into a static dictionary that every instance shares.
 * MobilareaManager.GetModelByCallNum reads it directly, so GetTelphoneDic must run before that
 * lookup can find landline numbers.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 固话区号数据业务类
    /// </summary>
    public class TelephoneareaManager
    {
        private readonly ITelephoneareaService dal = (ITelephoneareaService)FactoryClass.CreateDataAccess("TelephoneareaService");

        public TelephoneareaManager() { }

        /// <summary>
        /// 区号 -> 地区 (GetTelphoneDic 载入, MobilareaManager.GetModelByCallNum 查询)
        /// </summary>
        internal static Dictionary<string, Mobilarea> _TelphoneDic = new Dictionary<string, Mobilarea>();

        /// <summary>
        /// 载入固话信息库
        /// </summary>
        public Dictionary<string, Mobilarea> GetTelphoneDic()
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
                    // Keyed by the Area value itself. The lookup matches the first three or four
                    // characters of a number, so the stored codes must include their leading "0".
                    // A repeated code keeps its last row.
                    dic[model.Area] = model;
                }
            }
            // The built dictionary replaces the shared one in a single assignment, so readers
            // never see it half filled.
            _TelphoneDic = dic;
            return dic;
        }
    }
}
