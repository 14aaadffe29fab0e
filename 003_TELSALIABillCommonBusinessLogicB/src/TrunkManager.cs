/*
 * Reads the trunks. Each row of the filtered table becomes a Trunk carrying only CallOutNum. When
 * the data access gives no table, the result is an empty list.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 中继数据业务类
    /// </summary>
    public class TrunkManager
    {
        private readonly ITrunkService dal = (ITrunkService)FactoryClass.CreateDataAccess("TrunkService");

        public TrunkManager() { }

        /// <summary>
        /// 获得中继列表
        /// </summary>
        public List<Trunk> GetModelList(string strWhere)
        {
            List<Trunk> modelList = new List<Trunk>();
            DataTable dt = dal.GetDataTable(strWhere);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Trunk model = new Trunk();
                    // ToString() on DBNull gives "", so a trunk with no number shows as an empty
                    // string, not null.
                    model.CallOutNum = row["CallOutNum"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
