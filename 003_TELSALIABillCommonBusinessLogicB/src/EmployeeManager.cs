/*
 * Reads extensions, which also stand for hotel rooms, from the employee data service and writes
 * back their hotel fields. GetModelList runs the condition and maps every row through
 * DataTableToList. DataTableToList is public, so a table already fetched with GetDataTable can be
 * turned into Employee objects without a second query. Update_Wineshop forwards the model and
 * returns the service's int result and message. The service comes from FactoryClass at
 * construction.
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
    /// 分机(客房)数据业务类
    /// </summary>
    public class EmployeeManager
    {
        private readonly IEmployeeService dal = (IEmployeeService)FactoryClass.CreateDataAccess("EmployeeService");

        public EmployeeManager() { }

        /// <summary>
        /// 获得分机(客房)列表
        /// </summary>
        public List<Employee> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 获得分机(客房)数据
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }

        /// <summary>
        /// 修改客房的酒店数据 (住客, 房态, 等级, 入住, 叫醒, 限额)
        /// </summary>
        public int Update_Wineshop(Employee model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update_Wineshop(model, out strReturn);
            return result;
        }

        /// <summary>
        /// Expects every column read below to be present in the table, since a missing column makes
        /// the DataRow indexer throw; a null table gives an empty list.
        /// </summary>
        public List<Employee> DataTableToList(DataTable dt)
        {
            List<Employee> modelList = new List<Employee>();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Employee model = new Employee();
                    // EmployeeID and the text columns are read without a DBNull check: a NULL text
                    // column becomes an empty string because DBNull's ToString gives one, while a
                    // NULL ID throws in Convert.ToInt32.
                    model.EmployeeID = Convert.ToInt32(row["EmployeeID"]);
                    model.ExtensionNum = row["ExtensionNum"].ToString();
                    model.CallNumber = row["CallNumber"].ToString();
                    model.EmployeeName = row["EmployeeName"].ToString();
                    // Nullable numbers are set only when the column holds a value, so a NULL
                    // leaves the model's default in place rather than failing in Convert.
                    if (row["DepartmentID"] != DBNull.Value)
                    {
                        model.DepartmentID = Convert.ToInt32(row["DepartmentID"]);
                    }
                    model.RoomState = row["RoomState"].ToString();
                    model.ExtensionGrade = row["ExtensionGrade"].ToString();
                    model.TeamNumber = row["TeamNumber"].ToString();
                    model.LanguageType = row["LanguageType"].ToString();
                    model.ReservedFile = row["ReservedFile"].ToString();
                    model.QueueWeight = row["QueueWeight"].ToString();
                    model.VoicemailPassWord = row["VoicemailPassWord"].ToString();
                    if (row["ISDowngrade"] != DBNull.Value)
                    {
                        model.ISDowngrade = Convert.ToInt32(row["ISDowngrade"]);
                    }
                    if (row["MonthPercentWarning"] != DBNull.Value)
                    {
                        model.MonthPercentWarning = Convert.ToInt32(row["MonthPercentWarning"]);
                    }
                    if (row["MonthChargeLimit"] != DBNull.Value)
                    {
                        model.MonthChargeLimit = Convert.ToDecimal(row["MonthChargeLimit"]);
                    }
                    if (row["Charge"] != DBNull.Value)
                    {
                        model.Charge = Convert.ToDecimal(row["Charge"]);
                    }
                    // CheckInDate, WakeDate and CheckOutDate follow the same rule, so a room with
                    // no stay or no wake-up call keeps the property's default date.
                    if (row["CheckInDate"] != DBNull.Value)
                    {
                        model.CheckInDate = Convert.ToDateTime(row["CheckInDate"]);
                    }
                    if (row["WakeDate"] != DBNull.Value)
                    {
                        model.WakeDate = Convert.ToDateTime(row["WakeDate"]);
                    }
                    if (row["CheckOutDate"] != DBNull.Value)
                    {
                        model.CheckOutDate = Convert.ToDateTime(row["CheckOutDate"]);
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
