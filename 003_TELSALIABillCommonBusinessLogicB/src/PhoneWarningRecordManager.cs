/*
 * Passes phone warning records between callers and a data-access object taken from the factory
 * when the manager is constructed, for saving, changing, deleting, listing and paging.
 * GetModelList fetches a DataTable and hands it to DataTableToList, which builds one
 * PhoneWarningRecord per row. getDataTable returns the same table without mapping.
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
    /// 话机预警数据业务类
    /// </summary>
    public class PhoneWarningRecordManager
    {
        /// <summary>
        /// The factory result is cast to IPhoneWarningRecordService, so an object of another type
        /// for this key throws InvalidCastException during construction.
        /// </summary>
        private readonly IPhoneWarningRecordService dal = (IPhoneWarningRecordService)FactoryClass.CreateDataAccess("PhoneWarningRecordService");

        public PhoneWarningRecordManager() { }

        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Add(PhoneWarningRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update(PhoneWarningRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 根据条件删除信息
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Delete(condition, out strReturn);
            return result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<PhoneWarningRecord> GetModelList(string strWhere)
        {
            // The where clause goes to the data layer unchanged, and the resulting rows are mapped
            // by DataTableToList.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 条件取dataTable
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable getDataTable(string strWhere)
        { 
           return dal.GetDataTable(strWhere);
        }

        /// <summary>
        /// A null dt gives an empty list instead of an exception. Otherwise each row, in order,
        /// becomes one record, so a table of 3 rows yields 3 items. Every column read below must
        /// exist in the table.
        /// </summary>
        public List<PhoneWarningRecord> DataTableToList(DataTable dt)
        {
            List<PhoneWarningRecord> modelList = new List<PhoneWarningRecord>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    PhoneWarningRecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new PhoneWarningRecord();
                        // ID, YJDate and WarningType are parsed only when their text is non-empty,
                        // which skips DBNull values. YJDate goes through DateTime.Parse with the
                        // current culture. Non-integer text in ID or WarningType makes int.Parse
                        // throw FormatException.
                        if (dt.Rows[n]["ID"].ToString() != "")
                        {
                            model.ID = int.Parse(dt.Rows[n]["ID"].ToString());
                        }
                        if (dt.Rows[n]["YJDate"].ToString() != "")
                        {
                            model.YJDate = DateTime.Parse(dt.Rows[n]["YJDate"].ToString());
                        }
                        // ExtensionNum, YJCS and ReservedFile are copied as text with no check, so
                        // a DBNull value is stored as an empty string.
                        model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        model.YJCS = dt.Rows[n]["YJCS"].ToString();
                        if (dt.Rows[n]["WarningType"].ToString() != "")
                        {
                            model.WarningType =  int.Parse(dt.Rows[n]["WarningType"].ToString());
                        }
                        model.ReservedFile = dt.Rows[n]["ReservedFile"].ToString();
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
            // Forwarded unchanged. SelectCount with the same where clause gives the row total
            // needed for page counts.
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
