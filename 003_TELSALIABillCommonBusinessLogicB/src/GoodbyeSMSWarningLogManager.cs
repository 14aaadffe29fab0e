/*
 * Wraps a data-access object for goodbye-SMS warning log records and passes add, update, delete,
 * scalar, table and paging calls straight through to it. Its only logic of its own is
 * DataTableToList, which turns the DataTable from the query into GoodbyeSMSWarningLog objects, so
 * GetModelList is a query followed by that mapping. Each instance gets its data-access object
 * once, from the field initializer, and every method uses that same object. No other state is kept
 * between calls, and conditions and where clauses are handed on as strings without change.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.LogLib;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 告别短信预警数据业务类
    /// </summary>
    public class GoodbyeSMSWarningLogManager
    {
        /// <summary>
        /// The factory is looked up by this string key and its result is cast to the interface. If
        /// the returned object does not implement IGoodbyeSMSWarningLogServer, the cast throws
        /// InvalidCastException while the manager is being constructed, before any method can run.
        /// </summary>
        private readonly IGoodbyeSMSWarningLogServer dal = (IGoodbyeSMSWarningLogServer)FactoryClass.CreateDataAccess("GoodbyeSMSWarningLogServer");
        public GoodbyeSMSWarningLogManager() { }

        /// <summary>
        /// 保存告别短信预警信息
        /// </summary>
        /// <returns></returns>
        public int Add(GoodbyeSMSWarningLog model, out string strReturn)
        {
            // C# requires dal.Add to assign its out parameter, so the caller sees the message the
            // data layer sets, not this empty string. The same holds for Update and Delete below.
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 修改告别短信预警信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(GoodbyeSMSWarningLog model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 根据条件删除告别短信预警信息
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
        /// 获得第一行第一列的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            // The value comes back as an untyped object, so callers have to convert it themselves.
            return dal.GetObject(filedName, condition);
        }

        /// <summary>
        /// 获得第一行第一列的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // orderField is passed to the data layer along with the field name and condition; how
            // it is applied is decided there.
            return dal.GetObject(filedName, condition, orderField);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }
        
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<GoodbyeSMSWarningLog> GetModelList(string strWhere)
        {
            // The table is fetched with the same where clause GetDataTable would use and is then
            // mapped row by row.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// Builds one GoodbyeSMSWarningLog per row, in row order, so an empty table gives an empty
        /// list. dt must not be null, because dt.Rows is read without a check. Each column read
        /// outside the UploadState block must exist, because the DataRow indexer throws
        /// ArgumentException for an unknown column name.
        /// </summary>
        public List<GoodbyeSMSWarningLog> DataTableToList(DataTable dt)
        {
            List<GoodbyeSMSWarningLog> modelList = new List<GoodbyeSMSWarningLog>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                GoodbyeSMSWarningLog model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new GoodbyeSMSWarningLog();
                    // A database null comes back as DBNull.Value, whose ToString is an empty
                    // string. The != "" test is therefore what skips null columns and leaves the
                    // property at its default. For example, a value of 42 becomes "42" and
                    // int.Parse yields 42, while text such as "4.2" makes int.Parse throw
                    // FormatException.
                    if (dt.Rows[n]["GoodbyeSMSWarningLogID"] != null && dt.Rows[n]["GoodbyeSMSWarningLogID"].ToString() != "")
                    {
                        model.GoodbyeSMSWarningLogID = int.Parse(dt.Rows[n]["GoodbyeSMSWarningLogID"].ToString());
                    }
                    if (dt.Rows[n]["Receiver"] != null && dt.Rows[n]["Receiver"].ToString() != "")
                    {
                        model.Receiver = dt.Rows[n]["Receiver"].ToString();
                    }
                    if (dt.Rows[n]["ReceiveEmail"] != null && dt.Rows[n]["ReceiveEmail"].ToString() != "")
                    {
                        model.ReceiveEmail = dt.Rows[n]["ReceiveEmail"].ToString();
                    }
                    if (dt.Rows[n]["SendTime"] != null && dt.Rows[n]["SendTime"].ToString() != "")
                    {
                        // DateTime.Parse reads the text using the current culture, so the date
                        // text must be in a format that culture accepts, or a FormatException is
                        // thrown.
                        model.SendTime = DateTime.Parse(dt.Rows[n]["SendTime"].ToString());
                    }
                    if (dt.Rows[n]["ReceiveObjects"] != null && dt.Rows[n]["ReceiveObjects"].ToString() != "")
                    {
                        model.ReceiveObjects = dt.Rows[n]["ReceiveObjects"].ToString();
                    }
                    if (dt.Rows[n]["SendSubject"] != null && dt.Rows[n]["SendSubject"].ToString() != "")
                    {
                        model.SendSubject = dt.Rows[n]["SendSubject"].ToString();
                    }
                    if (dt.Rows[n]["SendContent"] != null && dt.Rows[n]["SendContent"].ToString() != "")
                    {
                        model.SendContent = dt.Rows[n]["SendContent"].ToString();
                    }
                    if (dt.Rows[n]["ExamineUser"] != null && dt.Rows[n]["ExamineUser"].ToString() != "")
                    {
                        model.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                    }
                    if (dt.Rows[n]["ExamineContent"] != null && dt.Rows[n]["ExamineContent"].ToString() != "")
                    {
                        model.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                    }
                    if (dt.Rows[n]["IsSend"] != null && dt.Rows[n]["IsSend"].ToString() != "")
                    {
                        model.IsSend = int.Parse(dt.Rows[n]["IsSend"].ToString());
                    }
                    // Only UploadState is checked for. When it is present, SubfieldID,
                    // SubfieldName, PBXBrand and PBXModel are read as well, so those four columns
                    // must also exist in that case. When UploadState is absent, all five
                    // properties keep their defaults.
                    if (dt.Columns.Contains("UploadState"))
                    {
                        if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                        {
                            model.UploadState = int.Parse(dt.Rows[n]["UploadState"].ToString());
                        }

                        if (dt.Rows[n]["SubfieldID"] != null && dt.Rows[n]["SubfieldID"].ToString() != "")
                        {
                            model.SubfieldID = dt.Rows[n]["SubfieldID"].ToString();
                        }
                        if (dt.Rows[n]["SubfieldName"] != null && dt.Rows[n]["SubfieldName"].ToString() != "")
                        {
                            model.SubfieldName = dt.Rows[n]["SubfieldName"].ToString();
                        }
                        if (dt.Rows[n]["PBXBrand"] != null && dt.Rows[n]["PBXBrand"].ToString() != "")
                        {
                            model.PBXBrand = dt.Rows[n]["PBXBrand"].ToString();
                        }
                        if (dt.Rows[n]["PBXModel"] != null && dt.Rows[n]["PBXModel"].ToString() != "")
                        {
                            model.PBXModel = dt.Rows[n]["PBXModel"].ToString();
                        }
                    }
                    modelList.Add(model);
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
            // Page index, page size and the where clause reach the data layer unchanged, since no
            // range checks are made here.
            return dal.PageSelect(PageIndex, PageSize, Where);
        }

        /// <summary>
        /// 条件查询数据量
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            // Given the same where clause as PageSelect, this count lets a caller work out the
            // number of pages. For example, 45 rows at a page size of 20 gives 3 pages (45 / 20,
            // rounded up).
            return dal.SelectCount(Where);
        }
    }
}
