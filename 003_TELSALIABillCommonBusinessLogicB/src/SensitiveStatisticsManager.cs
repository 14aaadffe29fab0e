/*
 * Manages sensitive-word statistics rows by forwarding saves, changes, deletes, table reads,
 * paging and counts to a data-access object from the factory. GetModelList runs the query, and
 * DataTableToList builds one SensitiveStatistics per row from its id, name, date and count
 * columns. getDataTable gives the same rows without mapping.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.LogLib;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 敏感词统计数据业务类
    /// </summary>
    public class SensitiveStatisticsManager
    {
        /// <summary>
        /// The factory result must implement ISensitiveStatisticsService, or the cast throws
        /// InvalidCastException when the manager is created.
        /// </summary>
        private readonly ISensitiveStatisticsService dal = (ISensitiveStatisticsService)FactoryClass.CreateDataAccess("SensitiveStatisticsService");
        public SensitiveStatisticsManager() { }
        /// <summary>
        /// 保存敏感词统计信息
        /// </summary>
        /// <returns></returns>
        public int Add(SensitiveStatistics model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }
       
        /// <summary>
        /// 修改敏感词统计信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(SensitiveStatistics model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        }
       
        /// <summary>
        /// 根据条件删除敏感词统计信息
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
        /// 获得敏感词统计数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<SensitiveStatistics> GetModelList(string strWhere)
        {
            // The where clause is passed on unchanged, and the rows that come back are mapped by
            // DataTableToList.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }
        public DataTable getDataTable(string strWhere)
        { 
           return dal.GetDataTable(strWhere);
        }
        /// <summary>
        /// A null dt gives an empty list. Otherwise rows map one-to-one and in order, and all four
        /// columns read below must be present.
        /// </summary>
        public List<SensitiveStatistics> DataTableToList(DataTable dt)
        {
            List<SensitiveStatistics> modelList = new List<SensitiveStatistics>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    SensitiveStatistics model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new SensitiveStatistics();
                        // id and SensitiveCount are parsed only when their text is non-empty, so
                        // DBNull values leave the defaults in place. A count of "12" becomes 12,
                        // while non-integer text throws FormatException.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = int.Parse(dt.Rows[n]["id"].ToString());
                        }
                        // The name is copied without a check, so DBNull becomes an empty string.
                        model.SensitiveName = dt.Rows[n]["SensitiveName"].ToString();
                        if (dt.Rows[n]["SensitiveDate"] != null && dt.Rows[n]["SensitiveDate"].ToString() != "")
                        {
                            // DateTime.Parse reads the text using the current culture, so the date
                            // text must be in a format that culture accepts.
                            model.SensitiveDate = DateTime.Parse(dt.Rows[n]["SensitiveDate"].ToString());
                        }
                        if (dt.Rows[n]["SensitiveCount"] != null && dt.Rows[n]["SensitiveCount"].ToString() != "")
                        {
                            model.SensitiveCount = int.Parse(dt.Rows[n]["SensitiveCount"].ToString());
                        }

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
            // Paging arguments are forwarded without range checks.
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
