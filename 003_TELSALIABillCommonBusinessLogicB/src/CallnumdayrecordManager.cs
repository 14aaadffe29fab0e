/*
 * Business-layer access to per-number daily call records: most methods forward straight to one
 * data-access object created by the factory, while DataTableToList and DataTableToInOutList turn
 * DataTables from it into typed lists. GetModelList fetches with the same call as GetDataTable and
 * maps the rows through DataTableToList. DataTableToInOutList runs its own GetDataTableInOut query
 * and maps the result to CallInOutRecord objects. The write methods expose an out message to
 * callers but hand it to the data layer by ref, so each clears it first. The only state kept is
 * the data-access object.
 */
using System;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using System.Data;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
	public class CallnumdayrecordManager
	{
        /// <summary>
        /// Created once per manager instance from the factory key and cast to the interface; an
        /// object that does not implement it makes construction fail with InvalidCastException.
        /// </summary>
        private readonly ICallnumdayrecordService dal = (ICallnumdayrecordService)FactoryClass.CreateDataAccess("CallnumdayrecordService");
		public CallnumdayrecordManager()
		{		}
        #region 是否存在
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="CallNumDayRecordID">记录编号</param>
        /// <returns>false--不存在，true--存在</returns>
        public bool Exists(int CallNumDayRecordID)
        {
            return dal.Exists(CallNumDayRecordID);
        }
        #endregion

        #region 添加一条记录
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model">记录内容</param>
        /// <returns>0-成功，1-失败</returns>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord model, out string strReturn)
        {
            // An out parameter is unassigned on entry and must be assigned before it can be passed
            // by ref, so it starts empty; the data layer may then write a message into it.
            strReturn = string.Empty;
            return dal.Add(model,ref strReturn);
        }
        #endregion
        #region 修改一条记录
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">记录内容</param>
        /// <returns>0-成功，1-失败</returns>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord model, out string strReturn)
        {
            // Cleared for the same ref-passing rule as in Add; the return code comes straight from
            // the data layer.
            strReturn = string.Empty;
            return dal.Update(model,ref strReturn);
        }
        #endregion
        #region 删除一条记录
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>0-成功,-1-删除失败,-2-未删除记录</returns>
        public int Delete(string condition, out string strReturn)
        {
            // Same clearing step, needed before strReturn can be passed by ref.
            strReturn = string.Empty;
            return dal.Delete(condition, ref strReturn);
        }
        #endregion
        #region 获取一条记录
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="CallNumDayRecordID">记录编号</param>
        /// <returns>记录內容</returns>
        public TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord GetModel(int CallNumDayRecordID)
        {
            return dal.GetModel(CallNumDayRecordID);
        }
        #endregion
        #region 获取第一条符合条件的记录
        /// <summary>
        /// 获取第一条符合条件的记录
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <returns>记录内容</returns>
        public object GetObject(string filedName, string condition)
        {
            // The field value comes back typed as object, so callers must cast or convert it
            // themselves.
            return dal.GetObject(filedName, condition);
        }
        #endregion
        #region 获取第一条符合条件排序的记录
        /// <summary>
        /// 获取第一条符合条件排序的记录
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <param name="orderField">排序内容</param>
        /// <returns>记录内容</returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // Same as the two-argument overload but also passes an ordering, so which row counts
            // as first depends on it.
            return dal.GetObject(filedName, condition, orderField);
        }
        #endregion

        #region 获取插分记录列表
        /// <summary>
        /// 获取插分记录列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        #endregion
        #region 获取呼出统计总计
        /// <summary>
        /// 呼出统计总计
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetCallOutColucation(string condition)
        {
            return dal.GetCallOutColucation(condition);
        }
        #endregion
        #region 获取业务记录列表
        /// <summary>
        /// 获取业务记录列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord> GetModelList(string strWhere)
        {
            // Uses the same data call as GetDataTable with the same filter, so the list holds the
            // same rows in the same order.
            DataTable ds = dal.GetDataTable(strWhere);
            return DataTableToList(ds);
        }
        #endregion
        #region 将datatable类型的值传给list
        /// <summary>
        /// 将datatable类型的值传给list
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord> DataTableToList(DataTable dt)
        {
            // Always returns a list, never null: a null table or one with no rows gives an empty
            // list.
            List<TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord> modelList = new List<TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new TELSALIA.BillCommon.Models.DataModel.Callnumdayrecord();
                        // A DBNull cell turns into "" through ToString, so this test skips it and
                        // leaves the property at its default; any other non-numeric text makes
                        // int.Parse throw FormatException.
                        if (dt.Rows[n]["CallNumDayRecordID"].ToString() != "")
                        {
                            model.CallNumDayRecordID = int.Parse(dt.Rows[n]["CallNumDayRecordID"].ToString());
                        }
                        // CallNumber is copied without a test, so a DBNull cell becomes an empty
                        // string.
                        model.CallNumber = dt.Rows[n]["CallNumber"].ToString();
                        if (dt.Rows[n]["CallCount"].ToString() != "")
                        {
                            model.CallCount = int.Parse(dt.Rows[n]["CallCount"].ToString());
                        }
                        if (dt.Rows[n]["CallDuration"].ToString() != "")
                        {
                            model.CallDuration = int.Parse(dt.Rows[n]["CallDuration"].ToString());
                        }
                        if (dt.Rows[n]["CallCharge"].ToString() != "")
                        {
                            // decimal.Parse and DateTime.Parse below use the current culture, so
                            // the cell text must match its number and date formats.
                            model.CallCharge = decimal.Parse(dt.Rows[n]["CallCharge"].ToString());
                        }
                        if (dt.Rows[n]["CallDirection"].ToString() != "")
                        {
                            model.CallDirection = int.Parse(dt.Rows[n]["CallDirection"].ToString());
                        }
                        if (dt.Rows[n]["RecordDate"].ToString() != "")
                        {
                            model.RecordDate = DateTime.Parse(dt.Rows[n]["RecordDate"].ToString());
                        }
                        // The upload and PBX columns are optional as a group: only UploadState is
                        // checked, and when it is present SubfieldID, SubfieldName, PBXBrand and
                        // PBXModel are read too, so a table with UploadState but lacking any of
                        // those makes the row indexer throw ArgumentException.
                        if (dt.Columns.Contains("UploadState"))
                        {
                            // Missing values in a DataRow come back as DBNull, which ToString
                            // turns into "", so the empty-string test is what skips them.
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                model.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                            }
                            if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                            {
                                model.SubfieldID = (dt.Rows[n]["SubfieldID"].ToString());
                            }
                            if (dt.Rows[n]["SubfieldName"] != null && dt.Rows[n]["SubfieldName"].ToString() != "")
                            {
                                model.SubfieldName = (dt.Rows[n]["SubfieldName"].ToString());
                            }
                            // PBX扩展
                            if (dt.Rows[n]["PBXBrand"] != null && dt.Rows[n]["PBXBrand"].ToString() != "")
                            {
                                model.PBXBrand = (dt.Rows[n]["PBXBrand"].ToString());
                            }
                            // PBX扩展
                            if (dt.Rows[n]["PBXModel"] != null && dt.Rows[n]["PBXModel"].ToString() != "")
                            {
                                model.PBXModel = (dt.Rows[n]["PBXModel"].ToString());
                            }
                        }
                        // Each row yields one model, even when all its cells were empty.
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        #endregion
        #region 获取分机统计列表
        /// <summary>
        /// 获取分机统计记录列表
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTableComeAndGoBLL(string condition)
        {
            // Forwards to the data layer's GetDataTableComeAndGo with the condition unchanged.
            return dal.GetDataTableComeAndGo(condition);
        }
        #endregion
        #region 将datatable类型的值传给InOutlist
        /// <summary>
        /// 将datatable类型的值传给list
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<TELSALIA.BillCommon.Models.DataModel.CallInOutRecord> DataTableToInOutList(string strWhere)
        {
            List<TELSALIA.BillCommon.Models.DataModel.CallInOutRecord> modelList = new List<TELSALIA.BillCommon.Models.DataModel.CallInOutRecord>();

            // Reads from GetDataTableInOut rather than GetDataTable, so the columns mapped below
            // are those of that query.
            DataTable ds = dal.GetDataTableInOut(strWhere);

            // A null table gives an empty list; unlike DataTableToList there is no column check
            // here, so every column read below must exist or the row indexer throws
            // ArgumentException.
            if (ds != null)
            {
                int rowsCount = ds.Rows.Count;
                
                TELSALIA.BillCommon.Models.DataModel.CallInOutRecord model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new TELSALIA.BillCommon.Models.DataModel.CallInOutRecord();
                    if (ds.Rows[n]["CallInOutRecordID"].ToString() != "")
                    {
                        model.CallInOutRecordID = int.Parse(ds.Rows[n]["CallInOutRecordID"].ToString());
                    }
                    if (ds.Rows[n]["CallInMissedCount"].ToString() != "")
                    {
                        model.CallInMissedCount = int.Parse(ds.Rows[n]["CallInMissedCount"].ToString());
                    }
                    if (ds.Rows[n]["CallInPickedUpCount"].ToString() != "")
                    {
                        model.CallInPickedUpCount = int.Parse(ds.Rows[n]["CallInPickedUpCount"].ToString());
                    }
                    if (ds.Rows[n]["CallInPickedUpDuration"].ToString() != "")
                    {
                        model.CallInPickedUpDuration = int.Parse(ds.Rows[n]["CallInPickedUpDuration"].ToString());
                    }
                    if (ds.Rows[n]["RecordDate"].ToString() != "")
                    {
                        model.RecordDate = DateTime.Parse(ds.Rows[n]["RecordDate"].ToString());
                    }

                    // 预留的原因为：预留了参数没有实体化，导致报错
                    model.ReservedFile = ds.Rows[n]["ReservedFile"].ToString();
                    if (ds.Rows[n]["UploadState"].ToString() != "")
                    {
                        model.UploadState = int.Parse(ds.Rows[n]["UploadState"].ToString());
                    }
                    // String columns are copied without an empty test, so DBNull becomes an empty
                    // string rather than leaving the property unset.
                    model.SubfieldID = ds.Rows[n]["SubfieldID"].ToString();
                    model.SubfieldName = ds.Rows[n]["SubfieldName"].ToString();

                    // PBX扩展
                    model.PBXBrand = ds.Rows[n]["PBXBrand"].ToString();
                    model.PBXModel= ds.Rows[n]["PBXModel"].ToString();

                    // 分机统计会出现主键重复
                    model.CallRecordID = ds.Rows[n]["CallRecordID"].ToString();
                    // EmployeeID and DepartmentID stay at their defaults when empty, while the
                    // matching name columns become empty strings.
                    if (ds.Rows[n]["EmployeeID"].ToString() != "")
                    {
                        model.EmployeeID = int.Parse(ds.Rows[n]["EmployeeID"].ToString());
                    }
                    if (ds.Rows[n]["DepartmentID"].ToString() != "")
                    {
                        model.DepartmentID = int.Parse(ds.Rows[n]["DepartmentID"].ToString());
                    }
                    model.EmployeeName = ds.Rows[n]["EmployeeName"].ToString();
                    model.DepartmentName = ds.Rows[n]["DepartmentName"].ToString();

                    // Outgoing count, duration and charge come from the same row as the incoming
                    // figures above, so each model carries both directions.
                    if (ds.Rows[n]["CallOutCount"].ToString() != "")
                    {
                        model.CallOutCount = int.Parse(ds.Rows[n]["CallOutCount"].ToString());
                    }
                    if (ds.Rows[n]["CallOutDuration"].ToString() != "")
                    {
                        model.CallOutDuration = int.Parse(ds.Rows[n]["CallOutDuration"].ToString());
                    }
                    if (ds.Rows[n]["CallOutCharge"].ToString() != "")
                    {
                        model.CallOutCharge = decimal.Parse(ds.Rows[n]["CallOutCharge"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            // The list keeps the table's row order.
            return modelList;
        }
        #endregion

        /// <summary>
        /// 获取分机统计记录列表汇总
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTableComeAndGoBLL_New(string condition)
        {
            // Forwards to GetDataTableComeAndGo_New with the condition unchanged.
            return dal.GetDataTableComeAndGo_New(condition);
        }
	}
}
