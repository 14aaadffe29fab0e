/*
 * Serves daily call-record statistics by passing every query and write to a data-access object
 * built by a factory, then padding the returned table in most report methods. When isShow is the
 * string "true", GetAllEmployeeStatistics or GetAllDepartmentStatistics adds a zero-valued row for
 * each employee or department missing from the result. If the result was empty, they first rebuild
 * a column set chosen by a report-type string. DataTableToList turns raw rows into Calldayrecord
 * models. IdleExtensionNum lists employees with no call in a chosen look-back period.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.CustomModel.Enums;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// CalldayrecordManager
    /// </summary>
    public class CalldayrecordManager
    {
        /// <summary>
        /// Created once per manager instance by asking the factory for "CalldayrecordService" and
        /// casting the result. Every data read and write in this class goes through it. If the
        /// factory returns an object that does not implement ICalldayrecordService, the cast throws
        /// while the manager is being constructed.
        /// </summary>
        private readonly ICalldayrecordService dal = (ICalldayrecordService)FactoryClass.CreateDataAccess("CalldayrecordService");

        /// <summary>
        /// One EmployeeManager per instance, shared by the employee padding step and by
        /// IdleExtensionNum. Both load employee lists through it on every call, so nothing is
        /// cached between calls.
        /// </summary>
        private EmployeeManager employeeManager = new EmployeeManager();


        #region  BasicMethod
        /// <summary>
        /// Field initializers run before this empty body, so the data-access object and the
        /// employee manager are both in place once construction returns.
        /// </summary>
        public CalldayrecordManager()
        {
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CallDayRecordID)
        {
            // Pure pass-through: the answer comes entirely from the data layer for the given ID.
            return dal.Exists(CallDayRecordID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Calldayrecord model, out string strReturn)
        {
            // strReturn is cleared here, but the data layer's out parameter must assign it again.
            // So the message and the int result the caller sees are exactly what the data layer
            // produced.
            strReturn = String.Empty;
            return dal.Add(model, out strReturn);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Calldayrecord model, out string strReturn)
        {
            // Same pattern as Add: the out message and the returned int come straight from the
            // data layer's Update.
            strReturn = String.Empty;
            return dal.Update(model, out strReturn);
        }

        public int Update_Monthly(string strWhere,decimal EMonthlyRent, decimal DMonthlyRent, out string strReturn)
        {
            // The condition text and both rent amounts reach the data layer unchanged, so strWhere
            // must already be in the form that layer expects. strReturn is left for the data
            // layer's out parameter to fill.
            return dal.Update_Monthly(strWhere,EMonthlyRent, DMonthlyRent, out strReturn);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = String.Empty;
            // Deletes by a condition string rather than by ID, so every record the condition
            // matches is in scope. The condition is forwarded without inspection, including when
            // it is empty.
            return dal.Delete(condition, out strReturn);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Calldayrecord GetModel(int CallDayRecordID)
        {
            // Lookup by primary key, forwarded unchanged. Whatever the data layer returns for an
            // unknown ID is returned here too.
            return dal.GetModel(CallDayRecordID);
        }

        public object GetObject(string filedName, string condition)
        {
            // Reads a single value of the named field for rows matching the condition. The
            // parameter name is kept as the data layer spells it.
            return dal.GetObject(filedName, condition);
        }

        public object GetObject(string filedName, string condition, string orderField)
        {
            // Same as the two-argument overload, plus an ordering field forwarded unchanged to the
            // data layer.
            return dal.GetObject(filedName, condition, orderField);
        }
        #endregion  BasicMethod

        #region
        /// <summary>
        /// Fetches per-employee call counts, then runs employee padding with isNew "false". If
        /// isShow is "true" and nothing came back, the rebuilt table has no Email, CallNumber or
        /// CarryPassword columns.
        /// </summary>
        public DataTable GetEmployeeCallCountDataTable(string strWhere, string isShow="false",string dWhere="")
        {
            var dtResult = dal.GetEmployeeCallCountDataTable(strWhere);
            // Passed by ref because the padding step may replace dtResult with a freshly built
            // table when the data layer returned null or no rows.
            GetAllEmployeeStatistics(ref dtResult, isShow, "员工话务数量统计", "false", dWhere);
            return dtResult;
        }

        /// <summary>
        /// Same as GetEmployeeCallCountDataTable but reads the data layer's _New query and passes
        /// isNew "true". A rebuilt empty result therefore also carries Email, CallNumber and
        /// CarryPassword columns.
        /// </summary>
        public DataTable GetEmployeeCallCountDataTable_New(string strWhere, string isShow="false",string dWhere="")
        {
            var dtResult = dal.GetEmployeeCallCountDataTable_New(strWhere);
            GetAllEmployeeStatistics(ref dtResult, isShow, "员工话务数量统计", "true", dWhere);
            return dtResult;
        }

        /// <summary>
        /// Department counterpart of the count report. Padding adds a row for each department
        /// matched by dWhere whose name is absent from the result.
        /// </summary>
        public DataTable GetDepartmentCallCountDataTable(string strWhere, string isShow="false",string dWhere="")
        {
            var dtResult = dal.GetDepartmentCallCountDataTable(strWhere);
            GetAllDepartmentStatistics(ref dtResult, isShow, "部门话务数量统计", dWhere);
            return dtResult;
        }

        /// <summary>
        /// Duration report per employee. On an empty result with isShow "true", the rebuilt table
        /// pairs every duration column with an F-suffixed column, and padded rows get 0 in both.
        /// </summary>
        public DataTable GetEmployeeCallLongDataTable(string strWhere, string isShow="false", string dWhere = "")
        {
            var dtResult = dal.GetEmployeeCallLongDataTable(strWhere);
            GetAllEmployeeStatistics(ref dtResult, isShow, "员工话务时长统计", "false", dWhere);
            return dtResult;
        }

        /// <summary>
        /// _New variant of the duration report; isNew "true" adds the three extra identity columns
        /// when the schema is rebuilt.
        /// </summary>
        public DataTable GetEmployeeCallLongDataTable_New(string strWhere, string isShow="false", string dWhere = "")
        {
            var dtResult = dal.GetEmployeeCallLongDataTable_New(strWhere);
            GetAllEmployeeStatistics(ref dtResult, isShow, "员工话务时长统计", "true", dWhere);
            return dtResult;
        }

        /// <summary>
        /// Department duration report, padded the same way as the employee one but keyed on
        /// department name only.
        /// </summary>
        public DataTable GetDepartmentCallLongDataTable(string strWhere, string isShow="false", string dWhere = "")
        {
            var dtResult = dal.GetDepartmentCallLongDataTable(strWhere);
            GetAllDepartmentStatistics(ref dtResult, isShow, "部门话务时长统计", dWhere);
            return dtResult;
        }

        public DataTable GetDepartmentCallChargeDataTable(string strWhere)
        {
            // Returns the data layer's table untouched; isShow padding is not applied in this
            // older variant.
            return dal.GetDepartmentCallChargeDataTable(strWhere);
        }

        public DataTable GetDepartmentCallChargeDataTable_New(string strWhere, string isShow="false",string dWhere="")
        {
            // Department charge report with padding. A rebuilt schema ends with TotalCharge after
            // the per-category charge columns.
            var dtResult = dal.GetDepartmentCallChargeDataTable_New(strWhere);
            GetAllDepartmentStatistics(ref dtResult, isShow, "部门话务费用统计", dWhere);
            return dtResult;
        }

        public DataTable GetDepartmentCallChargeDataTable_Monthly(string strWhere, string isShow="false",string dWhere="")
        {
            // Monthly department bill. Its rebuilt schema is the charge list plus a MonthlyRent
            // column placed before TotalCharge.
            var dtResult = dal.GetDepartmentCallChargeDataTable_Monthly(strWhere);
            GetAllDepartmentStatistics(ref dtResult, isShow, "部门月度账单", dWhere);
            return dtResult;
        }

        public DataTable GetCompanyCallChargeDataTable(string strWhere)
        {
            // Company-wide charges come straight from the data layer with no padding step.
            return dal.GetCompanyCallChargeDataTable(strWhere);
        }

        public DataTable GetEmployeeCallChargeDataTable(string strWhere)
        {
            // Employee charges without padding; GetEmployeeCallChargeDataTable_New is the variant
            // that pads.
            return dal.GetEmployeeCallChargeDataTable(strWhere);
        }

        public DataTable GetEmployeeCallChargeDataTable_New(string strWhere, string isShow="false", string dWhere = "")
        {
            // Employee charge report with padding and isNew "true".
            var dtResult = dal.GetEmployeeCallChargeDataTable_New(strWhere);
            GetAllEmployeeStatistics(ref dtResult, isShow, "员工话务费用统计", "true", dWhere);
            return dtResult;
        }

        public DataTable GetEmployeeCallChargeDataTable_Monthly(string strWhere, string isShow="false", string dWhere = "")
        {
            // Monthly employee bill. Padding uses isNew "false", so the rebuilt schema has
            // MonthlyRent but no Email, CallNumber or CarryPassword.
            var dtResult = dal.GetEmployeeCallChargeDataTable_Monthly(strWhere);
            GetAllEmployeeStatistics(ref dtResult, isShow, "员工月度账单", "false", dWhere);
            return dtResult;
        }

        public DataTable GetCallChargeRanking(string condition, string strID, string orderby = "", string isShow="false", string dWhere="")
        {
            // strID is forwarded to the data layer and also picks the padding style. Only the
            // exact, case-sensitive value "DepartmentID" selects department padding. Any other
            // value, for example "EmployeeID", pads by employee.
            var dtResult = dal.GetCallChargeRanking(condition, strID, orderby);
            if(strID=="DepartmentID")
                GetAllDepartmentStatistics(ref dtResult, isShow, "部门话务排行", dWhere);
            else
                GetAllEmployeeStatistics(ref dtResult, isShow, "员工话务排行", "false", dWhere);
            return dtResult;
        }

        public DataTable GetCallChargeRanking_New(string condition, string strID, string orderby = "", string isShow="false", string dWhere="")
        {
            // Same branching as GetCallChargeRanking. Here the employee branch passes isNew
            // "true", so a rebuilt employee ranking also has the three extra identity columns.
            var dtResult = dal.GetCallChargeRanking_New(condition, strID, orderby);
            if (strID == "DepartmentID")
                GetAllDepartmentStatistics(ref dtResult, isShow, "部门话务排行", dWhere);
            else
                GetAllEmployeeStatistics(ref dtResult, isShow, "员工话务排行", "true", dWhere);
            return dtResult;
        }

        public DataTable GetCarryPasswordCallChargeRanking(string condition, string strID, string orderby = "")
        {
            // Forwarded unchanged; no padding is applied to this ranking.
            return dal.GetCarryPasswordCallChargeRanking(condition, strID, orderby);
        }

        public DataTable GetEmployeeCallTimeDataTable(string strWhere, string isShow="false", string dWhere = "")
        {
            // Time-band report per employee. On an empty result with isShow "true", the rebuilt
            // table has twenty-four columns named One through TwentyFour, each set to 0 in padded
            // rows.
            var dtResult = dal.GetEmployeeCallTimeDataTable(strWhere);
            GetAllEmployeeStatistics(ref dtResult, isShow, "员工话务时段统计", "false", dWhere);
            return dtResult;
        }

        public DataTable GetEmployeeCallTimeDataTable_New(string strWhere)
        {
            // Returns the data layer's table as-is; unlike the older time-band method it takes no
            // isShow argument and never pads.
            return dal.GetEmployeeCallTimeDataTable_New(strWhere);
        }

        public DataTable GetDepartmentCallTimeDataTable(string strWhere, string isShow="false",string dWhere = "")
        {
            // Department time-band report, padded by department name with the same twenty-four
            // numbered columns when rebuilt.
            var dtResult = dal.GetDepartmentCallTimeDataTable(strWhere);
            GetAllDepartmentStatistics(ref dtResult, isShow, "部门话务时段统计", dWhere);
            return dtResult;
        }

        public DataTable GetEmployeeSingleCallLongDataTable(string strWhere)
        {
            // The single-call and monthly-charge reports below all return the data layer's table
            // unchanged, with no padding.
            return dal.GetEmployeeSingleCallLongDataTable(strWhere);
        }

        public DataTable GetDepartmentSingleCallLongDataTable(string strWhere)
        {
            return dal.GetDepartmentSingleCallLongDataTable(strWhere);
        }

        public DataTable GetEmployeeSingleCallChargeDataTable(string strWhere)
        {
            return dal.GetEmployeeSingleCallChargeDataTable(strWhere);
        }

        public DataTable GetDepartmentSingleCallChargeDataTable(string strWhere)
        {
            return dal.GetDepartmentSingleCallChargeDataTable(strWhere);
        }

        public DataTable GetEmployeeMonthChargeDataTable(string strWhere)
        {
            // Forwarded unchanged; callers get exactly the table the data layer builds for this
            // condition.
            return dal.GetEmployeeMonthChargeDataTable(strWhere);
        }

        public DataTable GetDepartmentMonthChargeDataTable(string strWhere)
        {
            return dal.GetDepartmentMonthChargeDataTable(strWhere);
        }

        public DataTable GetHuanbiCalculation(TELEPHONETRAFFICTYPE_CHINESE telephoneTrafficType, string condition)
        {
            // Passes the traffic-type enum value and the condition straight through; no padding or
            // post-processing happens here.
            return dal.GetHuanbiCalculation(telephoneTrafficType, condition);
        }
        #endregion

        /// <summary>
        /// 根据条件获得数据
        /// </summary>
        public Calldayrecord GetModel(string strWhere)
        {
            // Condition-based lookup forwarded unchanged; if several rows match, the data layer
            // decides which one becomes the model.
            return dal.GetModel(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Calldayrecord> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetDataTable(strWhere);
            // Reads rows through the data layer's table query and maps them with DataTableToList,
            // so a null table yields an empty list rather than null.
            return DataTableToList(dt);
        }
        /// <summary>
        /// 将DataTable转换为List
        /// </summary>
        public List<Calldayrecord> DataTableToList(DataTable dt)
        {
            // Always returns a list, never null: a null table or a table with zero rows gives an
            // empty list. Every column read by name below, outside the UploadState block, must
            // exist in the table, or the row indexer throws.
            List<Calldayrecord> modelList = new List<Calldayrecord>();
            if (dt != null)
            {
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    TELSALIA.BillCommon.Models.DataModel.Calldayrecord model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new TELSALIA.BillCommon.Models.DataModel.Calldayrecord();
                        // A database NULL arrives as DBNull, whose ToString() is an empty string.
                        // Such a column is skipped and the model property keeps its default. For
                        // example, a NULL InternationalCount leaves the property untouched, while
                        // "7" sets it to 7.
                        if (dt.Rows[n]["CallDayRecordID"].ToString() != "")
                        {
                            // Int32.Parse uses integer-only parsing, so a stored value with a
                            // fractional part such as "12.5" throws FormatException and aborts the
                            // whole conversion.
                            model.CallDayRecordID = Int32.Parse(dt.Rows[n]["CallDayRecordID"].ToString());
                        }
                        if (dt.Rows[n]["InternationalCount"].ToString() != "")
                        {
                            model.InternationalCount = Int32.Parse(dt.Rows[n]["InternationalCount"].ToString());
                        }
                        if (dt.Rows[n]["IPCount"].ToString() != "")
                        {
                            model.IPCount = Int32.Parse(dt.Rows[n]["IPCount"].ToString());
                        }
                        if (dt.Rows[n]["LocalVoiceCount"].ToString() != "")
                        {
                            model.LocalVoiceCount = Int32.Parse(dt.Rows[n]["LocalVoiceCount"].ToString());
                        }
                        if (dt.Rows[n]["LocalInternetCount"].ToString() != "")
                        {
                            model.LocalInternetCount = Int32.Parse(dt.Rows[n]["LocalInternetCount"].ToString());
                        }
                        if (dt.Rows[n]["OtherCount"].ToString() != "")
                        {
                            model.OtherCount = Int32.Parse(dt.Rows[n]["OtherCount"].ToString());
                        }
                        if (dt.Rows[n]["InsideCount"].ToString() != "")
                        {
                            model.InsideCount = Int32.Parse(dt.Rows[n]["InsideCount"].ToString());
                        }
                        if (dt.Rows[n]["TotalCount"].ToString() != "")
                        {
                            model.TotalCount = Int32.Parse(dt.Rows[n]["TotalCount"].ToString());
                        }
                        if (dt.Rows[n]["LocalDuration"].ToString() != "")
                        {
                            model.LocalDuration = Int32.Parse(dt.Rows[n]["LocalDuration"].ToString());
                        }
                        if (dt.Rows[n]["InternalDuration"].ToString() != "")
                        {
                            model.InternalDuration = Int32.Parse(dt.Rows[n]["InternalDuration"].ToString());
                        }
                        if (dt.Rows[n]["HMTDuration"].ToString() != "")
                        {
                            model.HMTDuration = Int32.Parse(dt.Rows[n]["HMTDuration"].ToString());
                        }
                        if (dt.Rows[n]["DepartmentID"].ToString() != "")
                        {
                            model.DepartmentID = Int32.Parse(dt.Rows[n]["DepartmentID"].ToString());
                        }
                        if (dt.Rows[n]["InternationalDuration"].ToString() != "")
                        {
                            model.InternationalDuration = Int32.Parse(dt.Rows[n]["InternationalDuration"].ToString());
                        }
                        if (dt.Rows[n]["IPDuration"].ToString() != "")
                        {
                            model.IPDuration = Int32.Parse(dt.Rows[n]["IPDuration"].ToString());
                        }
                        if (dt.Rows[n]["LocalVoiceDuration"].ToString() != "")
                        {
                            model.LocalVoiceDuration = Int32.Parse(dt.Rows[n]["LocalVoiceDuration"].ToString());
                        }
                        if (dt.Rows[n]["LocalInternetDuration"].ToString() != "")
                        {
                            model.LocalInternetDuration = Int32.Parse(dt.Rows[n]["LocalInternetDuration"].ToString());
                        }
                        if (dt.Rows[n]["OtherDuration"].ToString() != "")
                        {
                            model.OtherDuration = Int32.Parse(dt.Rows[n]["OtherDuration"].ToString());
                        }
                        if (dt.Rows[n]["InsideDuration"].ToString() != "")
                        {
                            model.InsideDuration = Int32.Parse(dt.Rows[n]["InsideDuration"].ToString());
                        }
                        if (dt.Rows[n]["TotalDuration"].ToString() != "")
                        {
                            model.TotalDuration = Int32.Parse(dt.Rows[n]["TotalDuration"].ToString());
                        }
                        if (dt.Rows[n]["LocalCharge"].ToString() != "")
                        {
                            // Charge columns are parsed as decimal through their string form using
                            // the current culture's number format. Values must survive that round
                            // trip in the same culture.
                            model.LocalCharge = decimal.Parse(dt.Rows[n]["LocalCharge"].ToString());
                        }
                        if (dt.Rows[n]["InternalCharge"].ToString() != "")
                        {
                            model.InternalCharge = decimal.Parse(dt.Rows[n]["InternalCharge"].ToString());
                        }
                        if (dt.Rows[n]["HMTCharge"].ToString() != "")
                        {
                            model.HMTCharge = decimal.Parse(dt.Rows[n]["HMTCharge"].ToString());
                        }
                        if (dt.Rows[n]["EmployeeID"].ToString() != "")
                        {
                            model.EmployeeID = Int32.Parse(dt.Rows[n]["EmployeeID"].ToString());
                        }
                        if (dt.Rows[n]["InternationalCharge"].ToString() != "")
                        {
                            model.InternationalCharge = decimal.Parse(dt.Rows[n]["InternationalCharge"].ToString());
                        }
                        if (dt.Rows[n]["IPCharge"].ToString() != "")
                        {
                            model.IPCharge = decimal.Parse(dt.Rows[n]["IPCharge"].ToString());
                        }
                        if (dt.Rows[n]["LocalVoiceCharge"].ToString() != "")
                        {
                            model.LocalVoiceCharge = decimal.Parse(dt.Rows[n]["LocalVoiceCharge"].ToString());
                        }
                        if (dt.Rows[n]["LocalInternetCharge"].ToString() != "")
                        {
                            model.LocalInternetCharge = decimal.Parse(dt.Rows[n]["LocalInternetCharge"].ToString());
                        }
                        if (dt.Rows[n]["OtherCharge"].ToString() != "")
                        {
                            model.OtherCharge = decimal.Parse(dt.Rows[n]["OtherCharge"].ToString());
                        }
                        if (dt.Rows[n]["InsideCharge"].ToString() != "")
                        {
                            model.InsideCharge = decimal.Parse(dt.Rows[n]["InsideCharge"].ToString());
                        }
                        if (dt.Rows[n]["TotalCharge"].ToString() != "")
                        {
                            model.TotalCharge = decimal.Parse(dt.Rows[n]["TotalCharge"].ToString());
                        }
                        if (dt.Rows[n]["RecordDate"].ToString() != "")
                        {
                            // DateTime.Parse also uses the current culture, so the date's
                            // ToString() and the parse must agree on format; otherwise this throws
                            // FormatException.
                            model.RecordDate = DateTime.Parse(dt.Rows[n]["RecordDate"].ToString());
                        }
                        if (dt.Rows[n]["RecordYear"].ToString() != "")
                        {
                            model.RecordYear = int.Parse(dt.Rows[n]["RecordYear"].ToString());
                        }
                        if (dt.Rows[n]["RecordMonth"].ToString() != "")
                        {
                            model.RecordMonth = int.Parse(dt.Rows[n]["RecordMonth"].ToString());
                        }
                        // Text columns are copied without the emptiness check, so a NULL
                        // ExtensionNum becomes an empty string rather than null.
                        model.ExtensionNum = dt.Rows[n]["ExtensionNum"].ToString();
                        // The twenty-four columns One through TwentyFour are each parsed as
                        // integers with the same NULL-skipping rule.
                        if (dt.Rows[n]["One"].ToString() != "")
                        {
                            model.One = Int32.Parse(dt.Rows[n]["One"].ToString());
                        }
                        if (dt.Rows[n]["Two"].ToString() != "")
                        {
                            model.Two = Int32.Parse(dt.Rows[n]["Two"].ToString());
                        }
                        if (dt.Rows[n]["Three"].ToString() != "")
                        {
                            model.Three = Int32.Parse(dt.Rows[n]["Three"].ToString());
                        }
                        if (dt.Rows[n]["Four"].ToString() != "")
                        {
                            model.Four = Int32.Parse(dt.Rows[n]["Four"].ToString());
                        }
                        if (dt.Rows[n]["Five"].ToString() != "")
                        {
                            model.Five = Int32.Parse(dt.Rows[n]["Five"].ToString());
                        }
                        if (dt.Rows[n]["Six"].ToString() != "")
                        {
                            model.Six = Int32.Parse(dt.Rows[n]["Six"].ToString());
                        }
                        if (dt.Rows[n]["Seven"].ToString() != "")
                        {
                            model.Seven = Int32.Parse(dt.Rows[n]["Seven"].ToString());
                        }
                        if (dt.Rows[n]["Eight"].ToString() != "")
                        {
                            model.Eight = Int32.Parse(dt.Rows[n]["Eight"].ToString());
                        }
                        if (dt.Rows[n]["Nine"].ToString() != "")
                        {
                            model.Nine = Int32.Parse(dt.Rows[n]["Nine"].ToString());
                        }
                        if (dt.Rows[n]["Ten"].ToString() != "")
                        {
                            model.Ten = Int32.Parse(dt.Rows[n]["Ten"].ToString());
                        }
                        // EmployeeName is copied directly, so NULL becomes an empty string as with
                        // ExtensionNum.
                        model.EmployeeName = dt.Rows[n]["EmployeeName"].ToString();
                        if (dt.Rows[n]["Eleven"].ToString() != "")
                        {
                            model.Eleven = Int32.Parse(dt.Rows[n]["Eleven"].ToString());
                        }
                        if (dt.Rows[n]["Twelve"].ToString() != "")
                        {
                            model.Twelve = Int32.Parse(dt.Rows[n]["Twelve"].ToString());
                        }
                        if (dt.Rows[n]["Thirteen"].ToString() != "")
                        {
                            model.Thirteen = Int32.Parse(dt.Rows[n]["Thirteen"].ToString());
                        }
                        if (dt.Rows[n]["Fourteen"].ToString() != "")
                        {
                            model.Fourteen = Int32.Parse(dt.Rows[n]["Fourteen"].ToString());
                        }
                        if (dt.Rows[n]["Fifteen"].ToString() != "")
                        {
                            model.Fifteen = Int32.Parse(dt.Rows[n]["Fifteen"].ToString());
                        }
                        if (dt.Rows[n]["Sixteen"].ToString() != "")
                        {
                            model.Sixteen = Int32.Parse(dt.Rows[n]["Sixteen"].ToString());
                        }
                        if (dt.Rows[n]["Seventeen"].ToString() != "")
                        {
                            model.Seventeen = Int32.Parse(dt.Rows[n]["Seventeen"].ToString());
                        }
                        if (dt.Rows[n]["Eighteen"].ToString() != "")
                        {
                            model.Eighteen = Int32.Parse(dt.Rows[n]["Eighteen"].ToString());
                        }
                        if (dt.Rows[n]["Nineteen"].ToString() != "")
                        {
                            model.Nineteen = Int32.Parse(dt.Rows[n]["Nineteen"].ToString());
                        }
                        if (dt.Rows[n]["Twenty"].ToString() != "")
                        {
                            model.Twenty = Int32.Parse(dt.Rows[n]["Twenty"].ToString());
                        }
                        // DepartmentName is copied directly like the other text columns.
                        model.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();
                        if (dt.Rows[n]["TwentyOne"].ToString() != "")
                        {
                            model.TwentyOne = Int32.Parse(dt.Rows[n]["TwentyOne"].ToString());
                        }
                        if (dt.Rows[n]["TwentyTwo"].ToString() != "")
                        {
                            model.TwentyTwo = Int32.Parse(dt.Rows[n]["TwentyTwo"].ToString());
                        }
                        if (dt.Rows[n]["TwentyThree"].ToString() != "")
                        {
                            model.TwentyThree = Int32.Parse(dt.Rows[n]["TwentyThree"].ToString());
                        }
                        if (dt.Rows[n]["TwentyFour"].ToString() != "")
                        {
                            model.TwentyFour = Int32.Parse(dt.Rows[n]["TwentyFour"].ToString());
                        }
                        if (dt.Rows[n]["LocalCount"].ToString() != "")
                        {
                            model.LocalCount = Int32.Parse(dt.Rows[n]["LocalCount"].ToString());
                        }
                        if (dt.Rows[n]["InternalCount"].ToString() != "")
                        {
                            model.InternalCount = Int32.Parse(dt.Rows[n]["InternalCount"].ToString());
                        }
                        if (dt.Rows[n]["HMTCount"].ToString() != "")
                        {
                            model.HMTCount = Int32.Parse(dt.Rows[n]["HMTCount"].ToString());
                        }
                        // The three 400800 columns follow the same pattern: duration and count as
                        // integers, charge as decimal.
                        if (dt.Rows[n]["Duration400800"].ToString() != "")
                        {
                            model.Duration400800 = Int32.Parse(dt.Rows[n]["Duration400800"].ToString());
                        }
                        if (dt.Rows[n]["Charge400800"].ToString() != "")
                        {
                            model.Charge400800 = decimal.Parse(dt.Rows[n]["Charge400800"].ToString());
                        }
                        if (dt.Rows[n]["Count400800"].ToString() != "")
                        {
                            model.Count400800 = Int32.Parse(dt.Rows[n]["Count400800"].ToString());
                        }
                        // Only these five columns are optional. Their presence is judged by
                        // UploadState alone, so a table that has UploadState must also contain
                        // SubfieldID, SubfieldName, PBXBrand and PBXModel.
                        if (dt.Columns.Contains("UploadState"))
                        {
                            // Each optional value is set only when non-empty. Text fields here
                            // therefore stay at their model default instead of becoming an empty
                            // string, unlike ExtensionNum above.
                            if (dt.Rows[n]["UploadState"] != null && dt.Rows[n]["UploadState"].ToString() != "")
                            {
                                model.UploadState = Int32.Parse(dt.Rows[n]["UploadState"].ToString());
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
                        // Each row produces exactly one model, in the table's row order.
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// Pads an employee report so that every employee matched by dWhere appears at least once.
        /// Nothing happens unless isShow is exactly "true". strType picks the column set used if
        /// the table must be rebuilt. isNew "true" adds three identity columns to that rebuilt set.
        /// dWhere filters which employees are considered.
        /// </summary>
        private void GetAllEmployeeStatistics(ref DataTable dt, string isShow, string strType, string isNew="false", string dWhere = "")
        {
            if (isShow == "true")
            {
                // A null or empty result is replaced by a new table, so any columns the data layer
                // defined on its empty table are lost. The report's shape then comes only from
                // strType and isNew.
                if (dt == null || !(dt.Rows.Count > 0))
                {
                    // Columns.Add with only a name creates string-typed columns, so the zeros
                    // written to padded rows are stored as the text "0".
                    dt = new DataTable();
                    dt.Columns.Add("ROWNUM");
                    dt.Columns.Add("EmployeeName");
                    dt.Columns.Add("ExtensionNum");
                    dt.Columns.Add("DepartmentName");
                    dt.Columns.Add("SubfieldId");
                    dt.Columns.Add("SubfieldName");
                    dt.Columns.Add("EmployeeID");
                    // Email, CallNumber and CarryPassword are inserted before RecordDate. Callers
                    // reading by position see a different order when isNew is "true".
                    if (isNew == "true")
                    {
                        dt.Columns.Add("Email");
                        dt.Columns.Add("CallNumber");
                        dt.Columns.Add("CarryPassword");
                    }
                    dt.Columns.Add("RecordDate");
                    // strType must match one of these exact Chinese labels. An unmatched label
                    // leaves only the identity columns, and padded rows then carry no metric
                    // columns.
                    if (strType == "员工话务数量统计")
                    {
                        dt.Columns.Add("InsideCount");
                        dt.Columns.Add("TotalCount");
                        dt.Columns.Add("LocalCount");
                        dt.Columns.Add("InternalCount");
                        dt.Columns.Add("HMTCount");
                        dt.Columns.Add("InternationalCount");
                        dt.Columns.Add("IPCount");
                        dt.Columns.Add("LocalVoiceCount");
                        dt.Columns.Add("LocalInternetCount");
                        dt.Columns.Add("Count400800");
                        dt.Columns.Add("OtherCount");
                    }
                    else if (strType == "员工话务时长统计")
                    {
                        // Each duration column is followed by an F-suffixed partner. The zero-fill
                        // loop sets both to 0 in padded rows.
                        dt.Columns.Add("TotalDuration");
                        dt.Columns.Add("TotalDurationF");
                        dt.Columns.Add("LocalDuration");
                        dt.Columns.Add("LocalDurationF");
                        dt.Columns.Add("InternalDuration");
                        dt.Columns.Add("InternalDurationF");
                        dt.Columns.Add("HMTDuration");
                        dt.Columns.Add("HMTDurationF");
                        dt.Columns.Add("InternationalDuration");
                        dt.Columns.Add("InternationalDurationF");
                        dt.Columns.Add("IPDuration");
                        dt.Columns.Add("IPDurationF");
                        dt.Columns.Add("LocalVoiceDuration");
                        dt.Columns.Add("LocalVoiceDurationF");
                        dt.Columns.Add("LocalInternetDuration");
                        dt.Columns.Add("LocalInternetDurationF");
                        dt.Columns.Add("Duration400800");
                        dt.Columns.Add("Duration400800F");
                        dt.Columns.Add("OtherDuration");
                        dt.Columns.Add("OtherDurationF");
                        dt.Columns.Add("InsideDuration");
                        dt.Columns.Add("InsideDurationF");
                    }
                    else if (strType == "员工话务费用统计")
                    {
                        dt.Columns.Add("LocalCharge");
                        dt.Columns.Add("InternalCharge");
                        dt.Columns.Add("HMTCharge");
                        dt.Columns.Add("InternationalCharge");
                        dt.Columns.Add("IPCharge");
                        dt.Columns.Add("LocalVoiceCharge");
                        dt.Columns.Add("LocalInternetCharge");
                        dt.Columns.Add("Charge400800");
                        dt.Columns.Add("OtherCharge");
                        dt.Columns.Add("InsideCharge");
                        dt.Columns.Add("TotalCharge");
                    }
                    else if (strType == "员工话务时段统计")
                    {
                        dt.Columns.Add("One");
                        dt.Columns.Add("Two");
                        dt.Columns.Add("Three");
                        dt.Columns.Add("Four");
                        dt.Columns.Add("Five");
                        dt.Columns.Add("Six");
                        dt.Columns.Add("Seven");
                        dt.Columns.Add("Eight");
                        dt.Columns.Add("Nine");
                        dt.Columns.Add("Ten");
                        dt.Columns.Add("Eleven");
                        dt.Columns.Add("Twelve");
                        dt.Columns.Add("Thirteen");
                        dt.Columns.Add("Fourteen");
                        dt.Columns.Add("Fifteen");
                        dt.Columns.Add("Sixteen");
                        dt.Columns.Add("Seventeen");
                        dt.Columns.Add("Eighteen");
                        dt.Columns.Add("Nineteen");
                        dt.Columns.Add("Twenty");
                        dt.Columns.Add("TwentyOne");
                        dt.Columns.Add("TwentyTwo");
                        dt.Columns.Add("TwentyThree");
                        dt.Columns.Add("TwentyFour");
                    }
                    else if (strType == "员工话务排行")
                    {
                        // Ranking rows also carry DepartmentID here. The zero-fill loop sets it to
                        // 0 in padded rows because only EmployeeID-side identity columns are
                        // excluded.
                        dt.Columns.Add("DepartmentID");
                        dt.Columns.Add("TotalCharge");
                        dt.Columns.Add("TotalCount");
                        dt.Columns.Add("TotalDuration");
                    }
                    else if (strType == "员工月度账单")
                    {
                        dt.Columns.Add("LocalCharge");
                        dt.Columns.Add("InternalCharge");
                        dt.Columns.Add("HMTCharge");
                        dt.Columns.Add("InternationalCharge");
                        dt.Columns.Add("IPCharge");
                        dt.Columns.Add("LocalVoiceCharge");
                        dt.Columns.Add("LocalInternetCharge");
                        dt.Columns.Add("Charge400800");
                        dt.Columns.Add("OtherCharge");
                        dt.Columns.Add("InsideCharge");
                        // Monthly bills add MonthlyRent ahead of TotalCharge; otherwise the list
                        // matches the charge report.
                        dt.Columns.Add("MonthlyRent");
                        dt.Columns.Add("TotalCharge");
                    }
                }
                // A non-empty table from the data layer is kept as-is, so EmployeeID and
                // RecordDate are added if missing. ROWNUM, EmployeeName, ExtensionNum,
                // DepartmentName, SubfieldId and SubfieldName are written below by name and must
                // already exist in such a table.
                if (!dt.Columns.Contains("EmployeeID"))
                {
                    dt.Columns.Add("EmployeeID");
                }
                if (!dt.Columns.Contains("RecordDate"))
                {
                    dt.Columns.Add("RecordDate");
                }

                // Departments are loaded unfiltered so each employee's department name can be
                // resolved, while dWhere limits only the employee list.
                DepartmentManager departmentManage = new DepartmentManager();
                DataRow[] dr;
                var employeeList = employeeManager.GetModelList(dWhere);
                var deptList = departmentManage.GetModelList("");
                TELSALIA.BillCommon.Models.DataModel.Department dept;
                string strDeptName = "";
                foreach (var employee in employeeList)
                {
                    strDeptName = "";
                    // Find returns the first department with the employee's DepartmentID. With no
                    // match the name stays empty, and the row lookup then searches for
                    // DepartmentName=''.
                    dept = deptList.Find(d => d.DepartmentID == employee.DepartmentID);
                    if (dept != null)
                    {
                        strDeptName = dept.DepartmentName;
                    }
                    // A row counts as present when both extension and department name match.
                    // Quotes are doubled so the filter parses: extension 8'1 becomes
                    // ExtensionNum='8''1'. A null extension concatenates as an empty string.
                    dr = dt.Select("ExtensionNum='" + EscapeFilterValue(employee.ExtensionNum) + "' and DepartmentName='" + EscapeFilterValue(strDeptName) + "'");
                    // Rows added earlier in this loop are visible to later Select calls. Two
                    // employees with the same extension and department therefore produce only one
                    // padded row.
                    if (dr == null || dr.Length == 0)
                    {
                        DataRow drnew = dt.NewRow();
                        drnew["ROWNUM"] = "";
                        drnew["EmployeeName"] = employee.EmployeeName;
                        drnew["ExtensionNum"] = employee.ExtensionNum;
                        drnew["DepartmentName"] = strDeptName;
                        // Subfield identity is not known here, so both subfield columns are set to
                        // 0 rather than left empty.
                        drnew["SubfieldId"] = 0;
                        drnew["SubfieldName"] = 0;
                        drnew["EmployeeID"] = employee.EmployeeID;
                        // RecordDate is set to the moment padding runs, not to any date from the
                        // report condition.
                        drnew["RecordDate"] = DateTime.Now;
                        // Every column outside the eight identity columns gets 0. For the count
                        // report that means InsideCount through OtherCount, and for the F-paired
                        // duration report both members of each pair.
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            if (dt.Columns[i].ColumnName != "ROWNUM" && dt.Columns[i].ColumnName != "EmployeeName" &&
                                dt.Columns[i].ColumnName != "ExtensionNum" && dt.Columns[i].ColumnName != "DepartmentName" &&
                                dt.Columns[i].ColumnName != "SubfieldId" && dt.Columns[i].ColumnName != "SubfieldName" &&
                                dt.Columns[i].ColumnName != "EmployeeID" && dt.Columns[i].ColumnName != "RecordDate")
                            {
                                drnew[dt.Columns[i].ColumnName] = 0;
                            }
                        }
                        // Padded rows are appended after the data layer's rows, so they follow
                        // whatever order the query produced.
                        dt.Rows.Add(drnew);
                    }
                }
            }
        }

        /// <summary>
        /// Department counterpart of GetAllEmployeeStatistics. Only isShow exactly "true" triggers
        /// padding, strType picks the rebuilt schema, and dWhere filters which departments must
        /// appear.
        /// </summary>
        private void GetAllDepartmentStatistics(ref DataTable dt, string isShow, string strType, string dWhere = "")
        {
            if (isShow == "true")
            {
                // As with employees, an empty or null result is replaced, discarding the data
                // layer's empty schema.
                if (dt == null || !(dt.Rows.Count > 0))
                {
                    dt = new DataTable();
                    dt.Columns.Add("ROWNUM");
                    dt.Columns.Add("DepartmentName");
                    dt.Columns.Add("SubfieldId");
                    dt.Columns.Add("SubfieldName");
                    dt.Columns.Add("DepartmentID");
                    dt.Columns.Add("RecordDate");
                    // Department labels mirror the employee ones; an unmatched label again leaves
                    // only the six identity columns.
                    if (strType == "部门话务数量统计")
                    {
                        dt.Columns.Add("InsideCount");
                        dt.Columns.Add("TotalCount");
                        dt.Columns.Add("LocalCount");
                        dt.Columns.Add("InternalCount");
                        dt.Columns.Add("HMTCount");
                        dt.Columns.Add("InternationalCount");
                        dt.Columns.Add("IPCount");
                        dt.Columns.Add("LocalVoiceCount");
                        dt.Columns.Add("LocalInternetCount");
                        dt.Columns.Add("Count400800");
                        dt.Columns.Add("OtherCount");
                    }
                    else if (strType == "部门话务时长统计")
                    {
                        dt.Columns.Add("TotalDuration");
                        dt.Columns.Add("TotalDurationF");
                        dt.Columns.Add("LocalDuration");
                        dt.Columns.Add("LocalDurationF");
                        dt.Columns.Add("InternalDuration");
                        dt.Columns.Add("InternalDurationF");
                        dt.Columns.Add("HMTDuration");
                        dt.Columns.Add("HMTDurationF");
                        dt.Columns.Add("InternationalDuration");
                        dt.Columns.Add("InternationalDurationF");
                        dt.Columns.Add("IPDuration");
                        dt.Columns.Add("IPDurationF");
                        dt.Columns.Add("LocalVoiceDuration");
                        dt.Columns.Add("LocalVoiceDurationF");
                        dt.Columns.Add("LocalInternetDuration");
                        dt.Columns.Add("LocalInternetDurationF");
                        dt.Columns.Add("Duration400800");
                        dt.Columns.Add("Duration400800F");
                        dt.Columns.Add("OtherDuration");
                        dt.Columns.Add("OtherDurationF");
                        dt.Columns.Add("InsideDuration");
                        dt.Columns.Add("InsideDurationF");
                    }
                    else if (strType == "部门话务费用统计")
                    {
                        dt.Columns.Add("LocalCharge");
                        dt.Columns.Add("InternalCharge");
                        dt.Columns.Add("HMTCharge");
                        dt.Columns.Add("InternationalCharge");
                        dt.Columns.Add("IPCharge");
                        dt.Columns.Add("LocalVoiceCharge");
                        dt.Columns.Add("LocalInternetCharge");
                        dt.Columns.Add("Charge400800");
                        dt.Columns.Add("OtherCharge");
                        dt.Columns.Add("InsideCharge");
                        dt.Columns.Add("TotalCharge");
                    }
                    else if (strType == "部门话务时段统计")
                    {
                        dt.Columns.Add("One");
                        dt.Columns.Add("Two");
                        dt.Columns.Add("Three");
                        dt.Columns.Add("Four");
                        dt.Columns.Add("Five");
                        dt.Columns.Add("Six");
                        dt.Columns.Add("Seven");
                        dt.Columns.Add("Eight");
                        dt.Columns.Add("Nine");
                        dt.Columns.Add("Ten");
                        dt.Columns.Add("Eleven");
                        dt.Columns.Add("Twelve");
                        dt.Columns.Add("Thirteen");
                        dt.Columns.Add("Fourteen");
                        dt.Columns.Add("Fifteen");
                        dt.Columns.Add("Sixteen");
                        dt.Columns.Add("Seventeen");
                        dt.Columns.Add("Eighteen");
                        dt.Columns.Add("Nineteen");
                        dt.Columns.Add("Twenty");
                        dt.Columns.Add("TwentyOne");
                        dt.Columns.Add("TwentyTwo");
                        dt.Columns.Add("TwentyThree");
                        dt.Columns.Add("TwentyFour");
                    }
                    else if (strType == "部门话务排行")
                    {
                        // Department ranking has no DepartmentID here because it is already among
                        // the identity columns added above.
                        dt.Columns.Add("TotalCharge");
                        dt.Columns.Add("TotalCount");
                        dt.Columns.Add("TotalDuration");
                    }
                    else if (strType == "部门月度账单")
                    {
                        dt.Columns.Add("LocalCharge");
                        dt.Columns.Add("InternalCharge");
                        dt.Columns.Add("HMTCharge");
                        dt.Columns.Add("InternationalCharge");
                        dt.Columns.Add("IPCharge");
                        dt.Columns.Add("LocalVoiceCharge");
                        dt.Columns.Add("LocalInternetCharge");
                        dt.Columns.Add("Charge400800");
                        dt.Columns.Add("OtherCharge");
                        dt.Columns.Add("InsideCharge");
                        dt.Columns.Add("MonthlyRent");
                        dt.Columns.Add("TotalCharge");
                    }
                }
                // For a non-empty table from the data layer only these two columns are added.
                // ROWNUM, DepartmentName, SubfieldId and SubfieldName must already exist there.
                if (!dt.Columns.Contains("DepartmentID"))
                {
                    dt.Columns.Add("DepartmentID");
                }
                if (!dt.Columns.Contains("RecordDate"))
                {
                    dt.Columns.Add("RecordDate");
                }

                DepartmentManager departmentManage = new DepartmentManager();
                DataRow[] dr;
                // dWhere filters the department list itself, unlike the employee version where
                // dWhere filters employees and departments are loaded in full.
                var deptList = departmentManage.GetModelList(dWhere);
                foreach (var dept in deptList)
                {
                    // Presence is judged by department name alone, so two departments sharing a
                    // name yield at most one padded row, the one for whichever comes first in the
                    // list.
                    dr = dt.Select("DepartmentName='" + EscapeFilterValue(dept.DepartmentName) + "'");
                    if (dr == null || dr.Length == 0)
                    {
                        DataRow drnew = dt.NewRow();
                        drnew["ROWNUM"] = "";
                        drnew["DepartmentName"] = dept.DepartmentName;
                        // As in the employee version, both subfield columns get 0 in padded rows.
                        drnew["SubfieldId"] = 0;
                        drnew["SubfieldName"] = 0;
                        drnew["DepartmentID"] = dept.DepartmentID;
                        drnew["RecordDate"] = DateTime.Now;
                        // Every non-identity column is set to 0. For the monthly bill that
                        // includes MonthlyRent and TotalCharge.
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            if (dt.Columns[i].ColumnName != "ROWNUM" && dt.Columns[i].ColumnName != "DepartmentName" &&
                                dt.Columns[i].ColumnName != "SubfieldId" && dt.Columns[i].ColumnName != "SubfieldName" &&
                                dt.Columns[i].ColumnName != "DepartmentID" && dt.Columns[i].ColumnName != "RecordDate")
                            {
                                drnew[dt.Columns[i].ColumnName] = 0;
                            }
                        }
                        dt.Rows.Add(drnew);
                    }
                }
            }
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted DataTable.Select
            // filter: a'b becomes a''b. Null is returned as null and becomes empty text when
            // concatenated.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 闲置号码统计
        /// </summary>
        /// <param name="strType"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable IdleExtensionNum(string strType, string strWhere)
        {
            // Lists employees with no matching call record since a cut-off. The cut-off is now
            // minus the period named by strType. Only the seven listed Chinese labels set a
            // cut-off; any other value adds no date condition.
            DateTime dtNow = DateTime.Now;
            StringBuilder strBuilder = new StringBuilder();
            switch (strType)
            {
                case "一个月":
                    // The cut-off keeps the current time of day. AddMonths clamps to the target
                    // month's length, so calling on day 31 with a one-month period gives day 30 of
                    // a 30-day month.
                    strBuilder.AppendFormat("CallDate>='{0}'", dtNow.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                case "两个月":
                    strBuilder.AppendFormat("CallDate>='{0}'", dtNow.AddMonths(-2).ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                case "三个月":
                    strBuilder.AppendFormat("CallDate>='{0}'", dtNow.AddMonths(-3).ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                case "半年":
                    strBuilder.AppendFormat("CallDate>='{0}'", dtNow.AddMonths(-6).ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                case "一年":
                    // Year periods use AddYears, which likewise moves a leap-day start to the 28th
                    // in a non-leap year.
                    strBuilder.AppendFormat("CallDate>='{0}'", dtNow.AddYears(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                case "两年":
                    strBuilder.AppendFormat("CallDate>='{0}'", dtNow.AddYears(-2).ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                case "三年":
                    strBuilder.AppendFormat("CallDate>='{0}'", dtNow.AddYears(-3).ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
            }
            // strWhere is appended with no joining word. With a recognized period it must begin
            // with its own connector such as " and ..."; with none it must stand alone as a
            // condition.
            strBuilder.Append(strWhere);
            CallrecordManager callrecordManager = new CallrecordManager();
            // The grouping clause is appended to the condition text, so the call-record query
            // returns one entry per extension and called-number pair found since the cut-off.
            var callRecordList = callrecordManager.GetModelList(strBuilder.ToString() + " group by ExtensionNum,CallNumber");

            DataTable tableResult = new DataTable();
            // RowNum is created but never written, so every result row leaves it as DBNull; note
            // the spelling differs from the ROWNUM column used by the padding methods.
            tableResult.Columns.Add("RowNum");
            tableResult.Columns.Add("EmployeeName");
            tableResult.Columns.Add("ExtensionNum");
            tableResult.Columns.Add("DepartmentName");

            CallRecord record;
            DepartmentManager departmentManage = new DepartmentManager();
            // All employees are checked, with no filter, and departments are loaded once for name
            // lookup.
            var employeeList = employeeManager.GetModelList("");
            var deptList = departmentManage.GetModelList("");
            TELSALIA.BillCommon.Models.DataModel.Department dept;
            string strDeptName = "";
            DataRow dr;
            foreach (var employee in employeeList)
            {
                // An employee counts as active if their extension appears either as the calling
                // extension or as the called number of any grouped record.
                record = callRecordList.Find(c => c.ExtensionNum == employee.ExtensionNum || c.CallNumber == employee.ExtensionNum);
                // Only employees with no such record are added; an employee whose department is
                // not found still appears with an empty department name.
                if (record == null)
                {
                    dr = tableResult.NewRow();
                    strDeptName = "";
                    dept = deptList.Find(d => d.DepartmentID == employee.DepartmentID);
                    if (dept != null)
                    {
                        strDeptName = dept.DepartmentName;
                    }
                    dr["EmployeeName"] = employee.EmployeeName;
                    dr["ExtensionNum"] = employee.ExtensionNum;
                    dr["DepartmentName"] = strDeptName;
                    tableResult.Rows.Add(dr);
                }
            }

            // Rows follow the order of the employee list; the result has no metric columns, only
            // name, extension and department.
            return tableResult;
        }
    }
}
