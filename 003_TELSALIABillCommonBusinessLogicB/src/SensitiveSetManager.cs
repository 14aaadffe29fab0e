/*
 * Handles sensitive-word settings by forwarding add, update, delete, table, paging and count calls
 * to a data-access object from the factory. GetModelList fetches rows with the where clause, and
 * DataTableToList turns each row into a SensitiveSet holding just an id and a name. getDataTable
 * returns the same rows unmapped.
 */
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.LogLib;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 敏感词设置数据业务类
    /// </summary>
    public class SensitiveSetManager
    {
        /// <summary>
        /// Construction throws InvalidCastException if the factory's object for this key does not
        /// implement ISensitiveSetService.
        /// </summary>
        private readonly ISensitiveSetService dal = (ISensitiveSetService)FactoryClass.CreateDataAccess("SensitiveSetService");
        public SensitiveSetManager() { }
        /// <summary>
        /// 保存敏感词设置信息
        /// </summary>
        /// <returns></returns>
        public int Add(SensitiveSet model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 修改敏感词设置信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(SensitiveSet model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        } 

        /// <summary>
        /// 根据条件删除敏感词设置信息
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public int Delete(string condition,out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Delete(condition, out strReturn);
            return result;
        }
       
        /// <summary>
        /// 获得敏感词设置数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<SensitiveSet> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }
        public DataTable getDataTable(string strWhere)
        { 
           return dal.GetDataTable(strWhere);
        }
        /// <summary>
        /// Returns an empty list for a null or empty table. Otherwise it builds one SensitiveSet
        /// per row, in row order, and both the id and SensitiveName columns must exist.
        /// </summary>
        public List<SensitiveSet> DataTableToList(DataTable dt)
        {
            List<SensitiveSet> modelList = new List<SensitiveSet>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    SensitiveSet model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new SensitiveSet();
                        // id is parsed only when it is not DBNull, whose text is empty. For
                        // example, "7" gives 7, and text that is not a whole number makes
                        // int.Parse throw FormatException.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = int.Parse(dt.Rows[n]["id"].ToString());
                        }
                        // SensitiveName is copied with no check, so a DBNull value becomes an
                        // empty string.
                        model.SensitiveName = dt.Rows[n]["SensitiveName"].ToString();
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        /// <summary>
        /// 分页显示
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="Where"></param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging values pass through without checks. SelectCount with the same where clause
            // gives the matching total.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }
        /// <summary>
        /// 条件查询数据量
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            return dal.SelectCount(Where);
        }
    }
}
