/*
 * Turns the billed-call rows that the data-access service returns for a condition into CallRecord
 * objects that keep only the extension, the called number and the charge. The service is made by
 * FactoryClass while the manager is being built, so constructing one reads the connection string
 * and loads the data-access assembly. GetModelList runs the query and DataTableToList maps each
 * row; a null table gives an empty list.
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
    /// 通话记录数据业务类
    /// </summary>
    public class CallrecordManager
    {
        private readonly ICallrecordService dal = (ICallrecordService)FactoryClass.CreateDataAccess("CallrecordService");

        public CallrecordManager() { }

        /// <summary>
        /// 获得通话记录列表
        /// </summary>
        public List<CallRecord> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        private List<CallRecord> DataTableToList(DataTable dt)
        {
            List<CallRecord> modelList = new List<CallRecord>();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    CallRecord model = new CallRecord();
                    model.ExtensionNum = row["ExtensionNum"].ToString();
                    model.CallNumber = row["CallNumber"].ToString();
                    // A NULL charge leaves Charge at the model's default instead of failing in
                    // Convert.ToDecimal.
                    if (row["Charge"] != DBNull.Value)
                    {
                        model.Charge = Convert.ToDecimal(row["Charge"]);
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
