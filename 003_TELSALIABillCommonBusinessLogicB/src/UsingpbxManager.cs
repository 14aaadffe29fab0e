/*
 * Reads the exchange rows. Each row of the filtered table becomes a Usingpbx with Brand and Mode.
 * When the data access returns no table, the result is an empty list.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 交换机数据业务类
    /// </summary>
    public class UsingpbxManager
    {
        private readonly IUsingpbxService dal = (IUsingpbxService)FactoryClass.CreateDataAccess("UsingpbxService");

        public UsingpbxManager() { }

        /// <summary>
        /// 获得交换机列表
        /// </summary>
        public List<Usingpbx> GetModelList(string strWhere)
        {
            List<Usingpbx> modelList = new List<Usingpbx>();
            DataTable dt = dal.GetDataTable(strWhere);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    Usingpbx model = new Usingpbx();
                    // ToString() turns DBNull into "", so missing Brand or Mode values become
                    // empty strings rather than null.
                    model.Brand = row["Brand"].ToString();
                    model.Mode = row["Mode"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
