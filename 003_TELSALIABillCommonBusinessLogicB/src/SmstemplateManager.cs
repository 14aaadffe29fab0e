/*
 * Works with SMS templates through a data-access object from the factory, covering existence
 * checks, saves, changes, deletes, single-template and scalar lookups, list queries and
 * navigation. GetModelList maps query rows through DataTableToList into Smstemplate objects. The
 * previous and next methods ask the data layer for a neighbouring temeplateId in table
 * m_smstemplate. GetMaxId and GetMinId read the highest and lowest temeplateId through GetObject
 * and turn the result into a string.
 */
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
    /// 短信模板数据业务类
    /// </summary>
    public class SmstemplateManager
    {
        /// <summary>
        /// Construction throws InvalidCastException if the factory's object for this key does not
        /// implement ISmstemplateService.
        /// </summary>
        private readonly ISmstemplateService dal = (ISmstemplateService)FactoryClass.CreateDataAccess("SmstemplateService");
        public SmstemplateManager() { }
        /// <summary>
        /// 是否存在该值
        /// </summary>
        /// <param name="temeplateId"></param>
        /// <returns></returns>
        public bool Exists(int temeplateId)
        {
            // Checks by the integer template id, the same key GetModel takes.
            return dal.Exists(temeplateId);
        }
        /// <summary>
        /// 保存短信模板信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(Smstemplate model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }
        /// <summary>
        /// 修改短信模板信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(Smstemplate model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        }
        /// <summary>
        /// 根据条件删除短信模板信息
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
        /// 获取短信模板实例
        /// </summary>
        /// <param name="temeplateId"></param>
        /// <returns></returns>
        public Smstemplate GetModel(int temeplateId)
        {
            // The template is looked up by its integer temeplateId, and the result is returned
            // without a null check.
            return dal.GetModel(temeplateId);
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
        public List<Smstemplate> GetModelList(string strWhere)
        {
            // The where clause goes to the data layer unchanged, and the rows are mapped by
            // DataTableToList.
            DataTable dt = dal.GetDataTable(strWhere);
            return DataTableToList(dt);
        }
        /// <summary>
        /// dt must not be null, since dt.Rows is read directly, and every column named below must
        /// exist, or the DataRow indexer throws. One Smstemplate is built per row, in order.
        /// </summary>
        public List<Smstemplate> DataTableToList(DataTable dt)
        {
            List<Smstemplate> modelList = new List<Smstemplate>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Smstemplate model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Smstemplate();
                    // Text columns such as DepartmentName, EmployeeName, SignName and MsgContent
                    // are copied with no check, so DBNull becomes an empty string.
                    model.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();
                    if (dt.Rows[n]["temeplateId"].ToString() != "")
                    {
                        model.temeplateId = int.Parse(dt.Rows[n]["temeplateId"].ToString());
                    }
                    // DepartmentId and EmployeeId are strings but, unlike DepartmentName, are only
                    // assigned when non-empty. A DBNull value therefore leaves the property at its
                    // default instead of an empty string.
                    if (dt.Rows[n]["DepartmentId"].ToString() != "")
                    {
                        model.DepartmentId = dt.Rows[n]["DepartmentId"].ToString();
                    }
                    model.TemeplateName = dt.Rows[n]["temeplateName"].ToString();
                    if (dt.Rows[n]["EmployeeId"].ToString() != "")
                    {
                        model.EmployeeId = dt.Rows[n]["EmployeeId"].ToString();
                    }
                    model.EmployeeName = dt.Rows[n]["EmployeeName"].ToString();
                    // CallInMsg, CallOutMsg, MsgWordsNumber, MsgWordsCount and MsgSendType are
                    // parsed as integers only when non-empty. "1" gives 1, while text like "1.5"
                    // makes int.Parse throw FormatException.
                    if (dt.Rows[n]["CallInMsg"].ToString() != "")
                    {
                        model.CallInMsg = int.Parse(dt.Rows[n]["CallInMsg"].ToString());
                    }
                    if (dt.Rows[n]["CallOutMsg"].ToString() != "")
                    {
                        model.CallOutMsg = int.Parse(dt.Rows[n]["CallOutMsg"].ToString());
                    }
                    model.SignName = dt.Rows[n]["SignName"].ToString();
                    model.MsgContent = dt.Rows[n]["MsgContent"].ToString();
                    if (dt.Rows[n]["MsgWordsNumber"].ToString() != "")
                    {
                        model.MsgWordsNumber = int.Parse(dt.Rows[n]["MsgWordsNumber"].ToString());
                    }
                    if (dt.Rows[n]["MsgWordsCount"].ToString() != "")
                    {
                        model.MsgWordsCount = int.Parse(dt.Rows[n]["MsgWordsCount"].ToString());
                    }
                    if (dt.Rows[n]["MsgSendType"].ToString() != "")
                    {
                        model.MsgSendType = int.Parse(dt.Rows[n]["MsgSendType"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        ///  获取指定的点前一条数据的主键
        /// </summary>
        /// <param name="temeplateId">指定数据的主键</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderField">排序字段</param>
        /// <param name="type">向上或向下滚动(NextType or PrevType)</param>
        /// <returns></returns>
        public string GetPrevDataTemeplateID(string temeplateId, string strWhere, string orderField, Enums.UpDownType type)
        {
            // The table name m_smstemplate and the key column temeplateId are fixed here, while
            // the starting key, filter, order and direction come from the caller.
            return dal.GetPrevOrNextPrimaryKey("m_smstemplate", "temeplateId", temeplateId, strWhere, orderField, type);
        }
        /// <summary>
        ///  获取指定的点后一条数据的主键
        /// </summary>
        /// <param name="temeplateId">指定数据的主键</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderField">排序字段</param>
        /// <param name="type">向上或向下滚动(NextType or PrevType)</param>
        /// <returns></returns>
        public string GetNextDataTemeplateID(string temeplateId, string strWhere, string orderField, Enums.UpDownType type)
        {
            // This makes exactly the same call as GetPrevDataTemeplateID, so the direction depends
            // only on type. Passing the previous-direction value here returns the previous key.
            return dal.GetPrevOrNextPrimaryKey("m_smstemplate", "temeplateId", temeplateId, strWhere, orderField, type);
        }
        /// <summary>
        /// 获取最大的id
        /// </summary>
        /// <param name="temeplateId"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public string GetMaxId(string temeplateId, string orderField)
        {
            // The aggregate MAX(TEMEPLATEID) is sent as the field name, so a single value is
            // expected back; orderField is passed on as well.
            object obj = dal.GetObject("MAX(TEMEPLATEID)", "", orderField);
            // A null result becomes string.Empty, and any other value, such as 25, comes back as
            // its text "25". A DBNull result would also give an empty string, because DBNull's
            // ToString is empty.
            if (obj == null)
            {
                return string.Empty;
            }
            else
            {
                return obj.ToString();
            }
        }
        /// <summary>
        /// 获取最小的id
        /// </summary>
        /// <param name="temeplateId"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public string GetMinId(string temeplateId, string orderField)
        {
            // Mirrors GetMaxId with MIN(TEMEPLATEID). If the aggregate is evaluated over templates
            // with IDs 3, 8 and 25, this returns "3" where GetMaxId returns "25".
            object obj = dal.GetObject("MIN(TEMEPLATEID)", "", orderField);
            // Null maps to string.Empty here too, matching GetMaxId, so callers can test both
            // results the same way.
            if (obj == null)
            {
                return string.Empty;
            }
            else
            {
                return obj.ToString();
            }
        }
    }
}
