/*
 * Reads and writes call-recording CDR entries through a data-access object taken from the factory.
 * Select and Update take raw column, table, set and where text. GetModeListCDR fixes the table to
 * d_RecordCDR, selects every column and maps the rows through DataTableToList into RecordCDRInfo
 * objects.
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
    public class RecordCDRManager
    {
        private readonly IRecordCDRService dal = (IRecordCDRService)FactoryClass.CreateDataAccess("RecordCDRService");

        /// <summary>
        /// The out message is set only by dal.Add, and this method adds nothing around the call.
        /// </summary>
        public int ADD(RecordCDRInfo model, out string strReturn)
        {
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="ColumnName">选列</param>
        /// <param name="TableName">表名</param>
        /// <param name="Where">条件1AND条件2</param>
        /// <returns></returns>
        public DataTable Select(string ColumnName, string TableName, string Where)
        {
            return dal.Select(ColumnName, TableName, Where);
        }

        /// <summary>
        /// 获取审核记录信息数据集
        /// </summary>
        /// <param name="serWhere"></param>
        /// <returns></returns>
        public List<RecordCDRInfo> GetModeListCDR(string serWhere)
        {
            // Selecting * brings back every column of d_RecordCDR, which must include the five
            // that DataTableToList reads.
            DataTable dt = dal.Select("*", "d_RecordCDR", serWhere);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 删除方法
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <param name="strReturn">执行结果</param>
        /// <returns></returns>
        public int Delete(string condition, out string strReturn)
        {
            return dal.Delete(condition, out strReturn);
        }
        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="Set">更新的内容</param>
        /// <param name="Where">更新条件</param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update(string Set, string Where, out string strReturn)
        {
            // Set and Where are raw text handed to the data layer, so both must already be in the
            // form it expects.
            return dal.Update(Set, Where, out strReturn);
        }
        
        /// <summary>
        /// A null dt yields an empty list. Otherwise each row becomes one RecordCDRInfo, in row
        /// order.
        /// </summary>
        public List<RecordCDRInfo> DataTableToList(DataTable dt)
        {
            List<RecordCDRInfo> modelList = new List<RecordCDRInfo>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    RecordCDRInfo model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new RecordCDRInfo();
                        if (dt.Rows[n]["ID"].ToString() != "")
                        {
                            model.ID = int.Parse(dt.Rows[n]["ID"].ToString());
                        }
                        model.CallNumber = dt.Rows[n]["CallNumber"].ToString();
                        model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        // StartTime has no empty check. Convert.ToDateTime throws
                        // InvalidCastException for a DBNull value, so each row needs a StartTime,
                        // and string values are parsed using the current culture.
                        model.StartTime = Convert.ToDateTime(dt.Rows[n]["StartTime"]);
                        model.RecordingPath = dt.Rows[n]["RecordingPath"].ToString();
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }


    }
}
