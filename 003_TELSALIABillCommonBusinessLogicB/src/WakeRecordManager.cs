/*
 * Writes and reads wake-up results through a data-access object resolved by name. Add passes the
 * model straight through. GetModels turns each row of the filtered table into a WakeRecord. When
 * no table comes back, it returns an empty list.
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
    /// 叫醒记录数据业务类
    /// </summary>
    public class WakeRecordManager
    {
        private readonly IWakeRecordService dal = (IWakeRecordService)FactoryClass.CreateDataAccess("WakeRecordService");

        public WakeRecordManager() { }

        /// <summary>
        /// 增加一条叫醒记录
        /// </summary>
        public int Add(WakeRecord model, out string strReturn)
        {
            // dal.Add assigns strReturn through its own out parameter, so it always replaces this
            // empty value.
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 获得叫醒记录列表
        /// </summary>
        public List<WakeRecord> GetModels(string strWhere)
        {
            List<WakeRecord> modelList = new List<WakeRecord>();
            DataTable dt = dal.GetDataTable(strWhere);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    WakeRecord model = new WakeRecord();
                    // The text columns go through ToString(), so DBNull becomes "" and never null.
                    model.ExtensionNum = row["ExtensionNum"].ToString();
                    model.EmployeeName = row["EmployeeName"].ToString();
                    // WakeDate is not nullable, so a DBNull value leaves it at DateTime.MinValue
                    // instead of throwing in Convert.ToDateTime.
                    if (row["WakeDate"] != DBNull.Value)
                    {
                        model.WakeDate = Convert.ToDateTime(row["WakeDate"]);
                    }
                    model.WakeResult = row["WakeResult"].ToString();
                    model.ReservedFile = row["ReservedFile"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
