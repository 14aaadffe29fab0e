/*
 * Moves operator-console call records between callers and a data-access object that the factory
 * resolves by name. Add and Update hand the model straight through and return its result and text.
 * GetOperatorCallRecords turns each row of the filtered table into an OperatorCallRecord. When no
 * table comes back, it returns an empty list.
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
    /// 话务台通话记录数据业务类
    /// </summary>
    public class OperatorCallRecordManager
    {
        private readonly IOperatorCallRecordService dal = (IOperatorCallRecordService)FactoryClass.CreateDataAccess("OperatorCallRecordService");

        public OperatorCallRecordManager() { }

        /// <summary>
        /// 增加一条通话记录
        /// </summary>
        public int Add(OperatorCallRecord model, out string strReturn)
        {
            // dal.Add must assign strReturn through its own out parameter, so this empty value is
            // always replaced before the method returns normally.
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 修改一条通话记录 (按ID)
        /// </summary>
        public int Update(OperatorCallRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 获得通话记录列表
        /// </summary>
        public List<OperatorCallRecord> GetOperatorCallRecords(string strWhere)
        {
            List<OperatorCallRecord> modelList = new List<OperatorCallRecord>();
            // strWhere is passed through as is; this method adds no filtering of its own.
            DataTable dt = dal.GetDataTable(strWhere);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    OperatorCallRecord model = new OperatorCallRecord();
                    // Convert.ToInt32 throws on DBNull, so ID must not be null. The text columns
                    // below go through ToString(), which turns DBNull into "".
                    model.ID = Convert.ToInt32(row["ID"]);
                    model.CallID = row["CallID"].ToString();
                    model.CallNumber = row["CallNumber"].ToString();
                    model.ExtensionNum = row["ExtensionNum"].ToString();
                    model.JobNum = row["JobNum"].ToString();
                    model.TrueName = row["TrueName"].ToString();
                    // CallDate is not nullable, so a DBNull value leaves it at DateTime.MinValue
                    // instead of failing the conversion.
                    if (row["CallDate"] != DBNull.Value)
                    {
                        model.CallDate = Convert.ToDateTime(row["CallDate"]);
                    }
                    model.StartTime = row["StartTime"].ToString();
                    model.EndTime = row["EndTime"].ToString();
                    model.CallDuration = row["CallDuration"].ToString();
                    model.CallType = row["CallType"].ToString();
                    model.CallMethod = row["CallMethod"].ToString();
                    model.Area = row["Area"].ToString();
                    model.AreaName = row["AreaName"].ToString();
                    model.Operating = row["Operating"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
