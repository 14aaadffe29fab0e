/*
 * Forwards hang-up SMS send records between callers and a data-access object obtained once per
 * instance from the factory. It covers existence checks, add, update, content-only update, delete,
 * single-record and scalar lookups, table queries and paging. DataTableToList is the one place
 * with its own logic, turning query rows into HangUpSmsSendRecord objects, and GetModelList runs
 * the query and then that mapping. Nothing else is stored between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.LogLib;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 挂机短信发送记录数据业务类
    /// </summary>
    public class HangUpSmsSendRecordManager
    {
        /// <summary>
        /// Construction throws InvalidCastException if the factory's object for this key does not
        /// implement IHangUpSmsSendRecordService.
        /// </summary>
        private readonly IHangUpSmsSendRecordService dal = (IHangUpSmsSendRecordService)FactoryClass.CreateDataAccess("HangUpSmsSendRecordService");
        public HangUpSmsSendRecordManager() { }

        /// <summary>
        /// 是否存在该值
        /// </summary>
        /// <param name="MsgID"></param>
        /// <returns></returns>
        public bool Exists(int MsgID)
        {
            // Checks by the integer MsgID, the same key GetModel takes.
            return dal.Exists(MsgID);
        }
        /// <summary>
        /// 保存挂机短信发送记录信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(HangUpSmsSendRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }

        /// <summary>
        /// 修改挂机短信发送记录信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(HangUpSmsSendRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        }
        /// <summary>
        /// 修改挂机短信发送记录内容
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public int UpdateContent(String Content, int ID)
        {
            // Unlike Update, only the content text and the record ID are passed and no message
            // comes back. The int from the data layer is returned as is.
            int result = dal.UpdateContent(Content, ID);
            return result;
        }
        /// <summary>
        /// 根据条件删除挂机短信发送记录信息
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
        /// 获得数据实例
        /// </summary>
        /// <returns></returns>
        public HangUpSmsSendRecord GetModel(int MsgID)
        {
            // No null check is made here, so a missing MsgID yields whatever the data layer
            // returns for it.
            return dal.GetModel(MsgID);
        }
        
        /// <summary>
        /// 获得第一行第一列的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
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
        public List<HangUpSmsSendRecord> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }

        /// <summary>
        /// dt must not be null, and every column named below must be present, or the DataRow
        /// indexer throws. Each row, in order, becomes one record.
        /// </summary>
        public List<HangUpSmsSendRecord> DataTableToList(DataTable dt)
        {
            List<HangUpSmsSendRecord> modelList = new List<HangUpSmsSendRecord>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                HangUpSmsSendRecord model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new HangUpSmsSendRecord();
                    // Numeric columns are parsed only when their text is non-empty. A DBNull value
                    // turns into "" and is skipped, leaving the property at its default, while
                    // "160" parses to 160.
                    if (dt.Rows[n]["MsgID"].ToString() != "")
                    {
                        model.MsgID = int.Parse(dt.Rows[n]["MsgID"].ToString());
                    }
                    // Text columns like these are copied without a check, so a DBNull value
                    // becomes an empty string here rather than the property's default.
                    model.ExamineContent = dt.Rows[n]["ExamineContent"].ToString();
                    model.ExamineUser = dt.Rows[n]["ExamineUser"].ToString();
                    if (dt.Rows[n]["SendDate"].ToString() != "")
                    {
                        // SendDate and SendTime are kept as text, exactly as the column's ToString
                        // produces it. No date parsing happens, so their format follows the column
                        // type and, for date columns, the current culture.
                        model.SendDate = (dt.Rows[n]["SendDate"].ToString());
                    }
                    if (dt.Rows[n]["SendTime"].ToString() != "")
                    {
                        model.SendTime = (dt.Rows[n]["SendTime"].ToString());
                    }
                    model.ReceiveNumber = dt.Rows[n]["ReceiveNumber"].ToString();
                    model.MsgContent = dt.Rows[n]["MsgContent"].ToString();
                    if (dt.Rows[n]["MsgWordsCount"].ToString() != "")
                    {
                        model.MsgWordsCount = int.Parse(dt.Rows[n]["MsgWordsCount"].ToString());
                    }
                    if (dt.Rows[n]["MsgCount"].ToString() != "")
                    {
                        model.MsgCount = int.Parse(dt.Rows[n]["MsgCount"].ToString());
                    }
                    if (dt.Rows[n]["SendResult"].ToString() != "")
                    {
                        model.SendResult = int.Parse(dt.Rows[n]["SendResult"].ToString());
                    }
                    model.CallDirection = dt.Rows[n]["CallDirection"].ToString();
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
            // Paging arguments are forwarded without checks.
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
