/*
 * Reads the interface settings. Each row of the filtered table becomes an Outputintegration
 * holding three int flags. When the data access returns no table, the result is an empty list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 接口设置数据业务类
    /// </summary>
    public class OutputintegrationManager
    {
        private readonly IOutputintegrationService dal = (IOutputintegrationService)FactoryClass.CreateDataAccess("OutputintegrationService");

        public OutputintegrationManager() { }

        /// <summary>
        /// 获得接口设置列表
        /// </summary>
        public List<Outputintegration> GetModelList(string strWhere)
        {
            List<Outputintegration> modelList = new List<Outputintegration>();
            DataTable dt = dal.GetDataTable(strWhere);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Outputintegration model = new Outputintegration();
                    // Convert.ToInt32 throws on DBNull, so State, IsCheckInOut and IsWare must be
                    // non-null in every row. A missing column makes the DataRow indexer throw.
                    model.State = Convert.ToInt32(row["State"]);
                    model.IsCheckInOut = Convert.ToInt32(row["IsCheckInOut"]);
                    model.IsWare = Convert.ToInt32(row["IsWare"]);
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
