/*
 * Gives department data from the department data service in three forms: a list of Department
 * objects holding only ID and name, the tree table with parent IDs passed through as is, and a
 * single Department by ID. The service is built by FactoryClass when the manager is constructed.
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
    /// 部门数据业务类
    /// </summary>
    public class DepartmentManager
    {
        private readonly IDepartmentService dal = (IDepartmentService)FactoryClass.CreateDataAccess("DepartmentService");

        public DepartmentManager() { }

        /// <summary>
        /// 获得部门列表
        /// </summary>
        public List<Department> GetModelList(string strWhere)
        {
            List<Department> modelList = new List<Department>();
            DataTable dt = dal.GetDataTable(strWhere);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Department model = new Department();
                    // Rows must carry a DepartmentID, because a NULL would make Convert.ToInt32
                    // throw; a NULL name becomes an empty string.
                    model.DepartmentID = Convert.ToInt32(row["DepartmentID"]);
                    model.DepartmentName = row["DepartmentName"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得部门树数据 (DepartmentID, DepartmentName, ParentDepartmentID)
        /// </summary>
        public DataTable GetDataTable_New(string strWhere)
        {
            // Unlike GetModelList, the rows keep the parent ID, so callers can build the tree
            // themselves.
            return dal.GetDataTable_New(strWhere);
        }

        /// <summary>
        /// 获得一个部门, 没有时返回null
        /// </summary>
        public Department GetModel(int DepartmentID)
        {
            return dal.GetModel(DepartmentID);
        }
    }
}
