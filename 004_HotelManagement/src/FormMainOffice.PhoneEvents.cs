/*
 * Handles phone-system events for the main office form. Event strings arrive through
 * server_ReceiveEvent or SoftStateChange and pass through CallmsgEvent to WorkPhone. WorkPhone
 * classifies each string by its marker text, updates the shared listPhoneState entries and the
 * status labels, notifies the TCP client, and writes operator call records and traffic rows.
 * Separately, a timer starts a background thread that polls the PBX with a hand-built HTTP POST
 * (GetHttp_Post, then Recv); the first successful poll caches a line id, and later polls read
 * per-extension status to show call time and the idle state. Helpers resolve a number to a contact
 * or employee name, strip the attendant prefix, fill the dial box from the extension grid, and
 * build the department and contacts-directory trees recursively.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;
using HotelManagement.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TcpBaseClient;
using System.Net;
using NPinyin;
using TELSALIA.BillCommon.Models.CustomModel;

namespace HotelManagement
{
    public partial class FormMainOffice : Form
    {
        #region 变量定义
         /// <summary>
         /// Resolves a display name for a number. Only the text after the first '-' is kept, so
         /// "8001-6005" becomes "6005"; without a '-', IndexOf returns -1 and the whole string is
         /// kept. The contacts table is searched first across ten phone-like columns, and the
         /// employee list is searched only if no name was found there. isOneNum is passed by ref
         /// and changes only when the matching row or employee carries the marker field; it becomes
         /// false exactly when that field is "5". An empty string is returned when nothing matches.
         /// </summary>
         string getName(string ext, ref bool isOneNum)
         {

             ext = ext.Substring(ext.IndexOf("-") <= -1 ? 0 : ext.IndexOf("-") + 1);
             string name = "";
             if (_dtContactslist != null)
             {
                 // Single quotes are doubled so that a quote inside the number cannot end the
                 // quoted literals in the DataTable.Select filter expression.
                 string safeExt = ext.Replace("'", "''");
                 // The same value is compared against every listed column, and only the first
                 // matching row is used below.
                 DataRow[] drtt = _dtContactslist.Select(string.Format("MobilePhone='{0}' or OfficePhone='{0}' or HomePhoneOne='{0}' or HomePhoneTwo='{0}' or MobilePhoneTwo='{0}' or MobilePhoneThree='{0}' or MobilePhoneFour='{0}' or PortraitureOne='{0}' or PortraitureTwo='{0}'  or MobileEmail='{0}' ", safeExt));
                 if (drtt != null && drtt.Length > 0)
                 {
                     if (drtt[0]["ContactName"] != null)
                     {
                         name = drtt[0]["ContactName"].ToString();
                         if (drtt[0]["ReservedFile"] != null)
                         {
                             // A ReservedFile value of "5" clears the flag; any other value sets
                             // it to true.
                             isOneNum = drtt[0]["ReservedFile"].ToString() != "5";
                         }
                     }
                 }
             }
             // The employee fallback runs whenever no name was found, including when the contacts
             // table is null or the matched contact name is empty.
             if (name.Length <= 0)
             {
                 // List.Find returns the first employee whose ExtensionNum or CallNumber equals
                 // the trimmed number.
                 var emp = _listEmployees.Find(em => em.ExtensionNum == ext || em.CallNumber == ext);
                 if (emp != null)
                 {
                     name = emp.EmployeeName;
                     if (emp.QueueWeight != null)
                     {
                         // Same rule as for contacts: a QueueWeight of "5" gives false, and any
                         // other non-null value gives true.
                         isOneNum = emp.QueueWeight != "5";
                     }
                 }

             }



            
             return name;

         }

        
        /// <summary>
        /// Receiver callback. Non-null text is forwarded unchanged into the shared event path, and
        /// null is dropped.
        /// </summary>
        void server_ReceiveEvent(string receive)
        {
            if(receive!=null)
            { 
            CallmsgEvent(receive);

         

            }
        }

        /// <summary>
        /// Listener failures are only logged with their message; nothing is retried here.
        /// </summary>
        void server_ExceptionEvent(Exception obj)
        {
            LogWriter.Log.Error("Http Listener通讯异常:" + obj.Message);
        }

        /// <summary>
        /// Connection notices are written to the log at error level, exactly as received.
        /// </summary>
        void server_ConnectEvent(string str)
        {

            LogWriter.Log.Error(str);
        }
      
        /// <summary>
        /// Lets other code push a state string into the same path used for received events.
        /// </summary>
        public void SoftStateChange(string stateName)
        {
           
                CallmsgEvent(stateName);
            
        }


        /// <summary>
        /// 触发电话事件
        /// </summary>
        /// <param name="str"></param>
        public  void CallmsgEvent(string str)
        {

            // WorkPhone runs synchronously on the caller's thread. It writes label text directly,
            // while the call-state refresh goes through Invoke.
            WorkPhone(str);
        }

        /// <summary>
        /// 工号 1分机状态，来电处理
        /// </summary>
        /// <param name="obj"></param>
        private void WorkPhone(object obj)
        {

            if (obj == null)
            { return; }

            string callNumber = "";
            string str = obj.ToString();
            string call_id = "";
            // An event may carry a call id after a '|'. For "挂断电话sip:6005@host|abc", call_id
            // becomes "abc" and str becomes the text before the bar; only the first two segments
            // are used.
            if (str.Contains("|"))
            {
                call_id = str.Split(new char[] { '|' })[1];
                str = str.Split(new char[] { '|' })[0];
            }
            // Branches are tested in order with Contains, so the first matching marker wins. Any
            // exception in the branches ends handling of that event silently, because the outer
            // catch is empty.
            try
            {
                CommMethod.LogWriteFunc("日志", "接收到：" + str + ";call_id:" + call_id, "话机操作日志");


                // Pick-up and on-hook markers are recognised but do nothing. Testing them first
                // keeps those events out of every later branch.
                if (str.Contains("摘机"))
                {

                }
                else if (str.Contains("挂机"))
                {

                }
                else if (str.Contains("挂断电话"))
                {
                    // The number is extracted by removing the marker, the literal "<>" pair and
                    // "sip:", then cutting at '@'. For example, "挂断电话sip:6005@host" gives "6005",
                    // and GetCallNumber then strips the attendant prefix.
                    callNumber = str.Replace("挂断电话", "").Replace("<>", "").Replace("sip:", "");

                    if (callNumber.Contains("@"))
                    {
                        callNumber = callNumber.Split(new char[] { '@' })[0];
                    }
                    callNumber = GetCallNumber(callNumber);
                    // A hang-up is handled only when an active entry for the same number exists in
                    // listPhoneState; otherwise the event has no effect.
                    PhoneStateModel psm = listPhoneState.Find(p => p.moduleState == "当前通话" && p.num == callNumber);
                    if (psm != null)
                    {

                        if (FormLogin._Language == "English")
                        {
                            lblCallStates.Text = "In idle";
                        }
                        else
                        {
                            lblCallStates.Text = "空闲中";
                        }
                  // handup parses the original string again, removes the active entry and returns
                  // the same normalised number, which replaces callNumber.
                  callNumber=    handup(str);
                        // HandleCallStateAll is marshalled to the UI thread with Invoke, which
                        // blocks until the refresh has run.
                        operateCallState = new OperateCallState(HandleCallStateAll);
                        this.Invoke(operateCallState);
                        if (tcpBaseClient != null)
                        {
                            // When the number is "9" followed by this desk's own extension (e.g.
                            // "96005" for 6005), the notice is sent at once. Any other number
                            // first waits 800 ms, blocking the current thread.
                            if (callNumber == "9" + lblCallNumber.Text)
                            {
                                // Message layout is "&&HangUp&&", the remote number, "|", the own
                                // extension, then CRLF.
                                tcpBaseClient.Send("&&HangUp&&" + callNumber + "|" + lblCallNumber.Text + "\r\n");
                            }
                            else
                            {
                                Thread.Sleep(800);
                                tcpBaseClient.Send("&&HangUp&&" + callNumber + "|" + lblCallNumber.Text + "\r\n");
                            }
                        }
                        try
                        {
                            // Without a call id, no call record is updated for a hang-up.
                            if (!string.IsNullOrEmpty(call_id))
                            {

                              // The call id is quote-escaped, and the newest record (highest ID)
                              // for it is taken.
                              List<OperatorCallRecord> listop = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", call_id.Replace("'", "''")));
                              if (listop.Count > 0)
                              {
                                  OperatorCallRecord op = listop[0];

                                  // Duration is filled only for a call that was answered, since
                                  // the established-call branch sets StartTime. For example, a
                                  // start of 10:00:00 and an end of 10:02:05 pass 125 seconds to
                                  // ConvertTime.
                                  if (!string.IsNullOrEmpty(op.StartTime))
                                  {
                                      op.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                      TimeSpan ts = Convert.ToDateTime(op.EndTime).Subtract(Convert.ToDateTime(op.StartTime));
                                      op.CallDuration = CommMethod.ConvertTime(Convert.ToInt32(ts.TotalSeconds));
                                  }
                                  // Operating accumulates actions separated by '/', so a prior
                                  // value "X" becomes "X/正常挂断".
                                  if (string.IsNullOrEmpty(op.Operating))
                                  {
                                      op.Operating = "正常挂断";
                                  }
                                  else
                                  {
                                      op.Operating += "/正常挂断";
                                  }
                                  string error = "";
                                        operatorCallRecordManager.Update(op,out error);
                                    }
                                }
                        }
                        catch (Exception ex)
                        {
                            // A failure while updating the record is logged and does not undo the
                            // UI and TCP steps already done.
                            LogWriter.Log.Error("修改挂断电话operatorCallRecord出错：" + ex.Message);
                        }

                    }


                }
                else if (str.Contains("已建立通话"))
                {
                    // Same number extraction as the hang-up branch, after which the number is
                    // recorded as an active call.
                    callNumber = str.Replace("已建立通话", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                    {
                        callNumber = callNumber.Split(new char[] { '@' })[0];
                    }
                    callNumber = GetCallNumber(callNumber);
                    SetPhoneState(callNumber, call_id, "已建立通话", "当前通话", "");


                    if (FormLogin._Language == "English")
                    {
                        lblCallStates.Text = "calling";
                    }
                    else
                    {
                        lblCallStates.Text = "通话中";
                    }
                    #region 转接提示
                    // TransferPromptTime is a window in minutes. A missing or non-numeric setting
                    // leaves 0, so only records dated after the current moment would match.
                    double transferPromptTime = 0;
                    double.TryParse(appConfigManager.GetModel("TransferPromptTime"), out  transferPromptTime);
                    // The prompt is shown only when the flag string is exactly "true".
                    if (_IsTransferPrompt == "true")
                    {//开启转接提示
                        // Looks for a record from this caller with CallDirection=1 inside the
                        // window, newest first. With a 30-minute window, a call from the same
                        // number 10 minutes earlier matches, and its ExtensionNum is offered for
                        // transfer.
                        var CallRecords = callrecordManager.GetModelList(string.Format("CallNumber='{0}' AND CallDate>'{1}' AND CallDirection=1 order by CallRecordID desc", callNumber.Replace("'", "''"), DateTime.Now.AddMinutes(-transferPromptTime).ToString("yyyy-MM-dd HH:mm:ss")));
                        if (CallRecords != null && CallRecords.Count > 0)
                        {
                            if (FormLogin._Language == "English")
                            {
                                // The prompt form is created inside button1.Invoke so that it
                                // belongs to the UI thread. The English or Chinese variant is
                                // chosen by login language.
                                button1.Invoke(new EventHandler(delegate
                                {
                                    FormTransferPromptE frm = new FormTransferPromptE(CallRecords[0].ExtensionNum);

                                    // Accepting the prompt calls
                                    // FormTransferPrompt_SetTransferEvent with the offered
                                    // extension.
                                    frm.SetTransferEvent += new FormTransferPromptE.SetTransfer(FormTransferPrompt_SetTransferEvent);

                                    frm.Show();
                                }));
                            }
                            else
                            {

                                button1.Invoke(new EventHandler(delegate
                               {
                                   FormTransferPrompt frm = new FormTransferPrompt(CallRecords[0].ExtensionNum);

                                   frm.SetTransferEvent += new FormTransferPrompt.SetTransfer(FormTransferPrompt_SetTransferEvent);
                                   frm.Show();
                               }));
                            }



                        }
                    } 
                    #endregion
                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);


                    try
                    {
                        // The newest record for the call id is marked answered and given a
                        // StartTime; the hang-up branch later uses that StartTime to compute the
                        // duration.
                        if (!string.IsNullOrEmpty(call_id))
                        {

                            List<OperatorCallRecord> listop = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", call_id.Replace("'", "''")));
                            if (listop.Count > 0)
                            {
                                OperatorCallRecord op = listop[0];
                                op.CallMethod = "已接";
                                op.StartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string error = "";
                                operatorCallRecordManager.Update(op,out error);
                                // Each answered call adds a separate traffic row with AnswerCount
                                // 1, stamped with the current time, rather than changing an
                                // existing row.
                                OperatorTraffic ot = new OperatorTraffic();
                                ot.JobNum = FormLogin.LoginName;
                                ot.TrueName = FormLogin.TrueName;
                                ot.AnswerCount = 1;
                                ot.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                operatorTrafficManager.Add(ot,out error);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogWriter.Log.Error("修改已建立通话operatorCallRecord出错：" + ex.Message);
                    }

                }
                else if (str.Contains("未接来电"))
                {
                    // No prefix stripping is applied in this branch, so the number is matched in
                    // listPhoneState exactly as extracted.
                    callNumber = str.Replace("未接来电", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                    {
                        callNumber = callNumber.Split(new char[] { '@' })[0];
                    }
                    PhoneStateModel psm = listPhoneState.Find(p => p.moduleState == "当前通话" && p.num == callNumber);
                    if (psm != null)
                    {
                        // SetPhoneState receives the missed-call markers and the current time as
                        // HH:mm:ss.
                        SetPhoneState(callNumber, call_id, "未接", "未接来电", DateTime.Now.ToString("HH:mm:ss"));


                        if (FormLogin._Language == "English")
                        {
                            lblCallStates.Text = "In idle";
                        }
                        else
                        {
                            lblCallStates.Text = "空闲中";
                        }
                        operateCallState = new OperateCallState(HandleCallStateAll);
                        this.Invoke(operateCallState);

                        // The same TCP hang-up notice and delay rule as in the hang-up branch
                        // apply here.
                        if (tcpBaseClient != null)
                        {
                            if (callNumber == "9" + lblCallNumber.Text)
                            {
                                tcpBaseClient.Send("&&HangUp&&" + callNumber + "|" + lblCallNumber.Text + "\r\n");
                            }
                            else
                            {
                                Thread.Sleep(800);
                                tcpBaseClient.Send("&&HangUp&&" + callNumber + "|" + lblCallNumber.Text + "\r\n");
                            }
                        }

                        try
                        {
                            // The record is found by call id when one was sent; otherwise the
                            // newest record for the caller's number is used.
                            if (!string.IsNullOrEmpty(call_id))
                            {

                                List<OperatorCallRecord> listop = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", call_id.Replace("'", "''")));

                                if (listop.Count > 0)
                                {
                                    OperatorCallRecord op = listop[0];
                                    op.CallMethod = "未接";
                                    string error = "";
                                    operatorCallRecordManager.Update(op,out error);
                                    OperatorTraffic ot = new OperatorTraffic();
                                    ot.JobNum = FormLogin.LoginName;
                                    ot.TrueName = FormLogin.TrueName;
                                    // MissedCount 1 counts one missed call for the logged-in
                                    // operator in a new traffic row.
                                    ot.MissedCount = 1;
                                    ot.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    operatorTrafficManager.Add(ot,out error);
                                }
                            }
                            else if (!string.IsNullOrEmpty(callNumber))
                            {
                                List<OperatorCallRecord> listop = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallNumber='{0}' order by ID desc", callNumber.Replace("'", "''")));

                                if (listop.Count > 0)
                                {
                                    OperatorCallRecord op = listop[0];
                                    op.CallMethod = "未接";
                                    string error = "";
                                    operatorCallRecordManager.Update(op,out error);
                                    OperatorTraffic ot = new OperatorTraffic();
                                    ot.JobNum = FormLogin.LoginName;
                                    ot.TrueName = FormLogin.TrueName;
                                    ot.MissedCount = 1;
                                    ot.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    operatorTrafficManager.Add(ot,out error);
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriter.Log.Error("修改未接来电operatorCallRecord出错：" + ex.Message);
                        }

                    }


                }
                else if (str.Contains("外呼"))
                {
                    if (FormLogin._Language == "English")
                    {
                        lblCallStates.Text = "In the call";
                    }
                    else
                    {
                        lblCallStates.Text = "呼叫中";
                    }
                    // The outbound number goes through the same extraction and prefix stripping as
                    // the hang-up branch.
                    callNumber = str.Replace("外呼", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                    {
                        callNumber = callNumber.Split(new char[] { '@' })[0];
                    }
                    callNumber = GetCallNumber(callNumber);
                    SetPhoneState(callNumber, call_id, "外呼", "当前通话", "");
                    // isOutCall is set on the first entry with this number, whatever its state.
                    var ps = listPhoneState.Find(p => p.num == callNumber);
                    if (ps != null)
                    { ps.isOutCall = true; }
                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);

                    if (tcpBaseClient != null)
                    {
                        // Outbound calls send "&&ANSWERED&&" with an "Out" suffix, and no delay is
                        // applied.
                        tcpBaseClient.Send("&&ANSWERED&&" + callNumber + "|" + lblCallNumber.Text + "|Out\r\n");
                    }
                    DateTime sDateTime = DateTime.Now;

                    // A new call record is added for every outbound event and is marked answered
                    // from the start.
                    OperatorCallRecord op = new OperatorCallRecord();
                    op.CallID = call_id;
                    op.ExtensionNum = lblCallNumber.Text;
                    op.CallNumber = callNumber;
                    op.CallType = "呼出";
                    op.CallDate = sDateTime;
                    // Area comes from a lookup by the dialled number. When no match is found, both
                    // Area and AreaName fall back to the local area name.
                    Mobilarea area = mobilareaManager.GetModelByCallNum(callNumber);
                    if (area != null)
                    {
                        op.Area = area.Area;
                        op.AreaName = area.AreaName;
                    }
                    else
                    {
                        op.Area = _LocalAreaName;
                        op.AreaName = _LocalAreaName;
                    }

                    op.JobNum = FormLogin.LoginName;
                    op.TrueName = FormLogin.TrueName;
                    op.CallMethod = "已接";
                    string error1 = "";
                    operatorCallRecordManager.Add(op,out error1);

                    // Adds one outbound traffic row with CallOutCount 1 and AnswerCount 0.
                    OperatorTraffic ot = new OperatorTraffic();
                    ot.JobNum = FormLogin.LoginName;
                    ot.TrueName = FormLogin.TrueName;
                    ot.CallOutCount = 1;
                    ot.AnswerCount = 0;
                    ot.ReservedFile = sDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    operatorTrafficManager.Add(ot,out error1);

                }
                else if (str.Contains("sip:") && str.Contains("呼入"))
                {
                    // The inbound branch needs both "sip:" and the inbound marker in the string.
                    if (FormLogin._Language == "English")
                    {
                        lblCallStates.Text = "ringing";
                    }
                    else
                    {
                        lblCallStates.Text = "振铃中";
                    }
                    
                 
                     
                    if (str.Length > 0)
                    {
                        // The number is the text between the first ':' and the first '@'. For
                        // "呼入sip:6005@host", start is 5 and end is 10, so Substring gives ":6005"
                        // and the ':' is then removed.
                        int start = 0;
                        if (str.Contains(":"))
                        {
                            start = str.IndexOf(":");

                        }
                        int end = str.Length;
                        if (str.Contains("@"))
                        {
                            end = str.IndexOf("@");
                        }
                        callNumber = str.Substring(start, end - start).Replace(":", "").Replace("@", "");
                        // Inbound numbers are not passed through GetCallNumber.
                        SetPhoneState(callNumber, call_id, "呼入", "当前通话", "");

                        operateCallState = new OperateCallState(HandleCallStateAll);
                        this.Invoke(operateCallState);
                        if (tcpBaseClient != null)
                        {
                            // A call from "9" plus the own extension is reported with a
                            // "Conference" suffix. Any other call is reported as "In" after an 800
                            // ms pause.
                            if (callNumber == "9" + lblCallNumber.Text)
                            {
                                tcpBaseClient.Send("&&ANSWERED&&" + callNumber + "|" + lblCallNumber.Text + "|Conference\r\n");
                            }
                            else
                            {
                                Thread.Sleep(800);
                                tcpBaseClient.Send("&&ANSWERED&&" + callNumber + "|" + lblCallNumber.Text + "|In\r\n");
                            }
                        }
                    }

                    DateTime sDateTime = DateTime.Now;

                    // The inbound record is added without CallMethod; the established-call branch
                    // later sets it through the call id.
                    OperatorCallRecord op = new OperatorCallRecord();
                    op.CallID = call_id;
                    op.ExtensionNum = lblCallNumber.Text;
                    op.CallNumber = callNumber;
                    op.CallType = "呼入";
                    op.CallDate = sDateTime;
                    Mobilarea area = mobilareaManager.GetModelByCallNum(callNumber);
                    if (area != null)
                    {
                        op.Area = area.Area;
                        op.AreaName = area.AreaName;
                    }
                    else
                    {
                        op.Area = _LocalAreaName;
                        op.AreaName = _LocalAreaName;
                    }


                    op.JobNum = FormLogin.LoginName;
                    op.TrueName = FormLogin.TrueName;
                    string error = "";
                    operatorCallRecordManager.Add(op,out error);

                    OperatorTraffic ot = new OperatorTraffic();
                    ot.JobNum = FormLogin.LoginName;
                    ot.TrueName = FormLogin.TrueName;
                    // Adds one inbound traffic row; CallInCout is the model's field name.
                    ot.CallInCout = 1;
                    ot.ReservedFile = sDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    operatorTrafficManager.Add(ot, out error);

                }
                else if (str.Contains("保持") && !str.Contains("取消保持"))
                {
                    callNumber = str.Replace("保持", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                    {
                        callNumber = callNumber.Split(new char[] { '@' })[0];
                    }
                    callNumber = GetCallNumber(callNumber);
                    if (FormLogin._Language == "English")
                    {
                        lblCallStates.Text = "keeping";
                    }
                    else
                    {
                        lblCallStates.Text = "保持中";
                    }
                    SetPhoneState(callNumber, call_id, "保持", "当前通话", "");
                }
                else if (str.Contains("取消保持"))
                {
                    callNumber = str.Replace("取消保持", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                    {
                        callNumber = callNumber.Split(new char[] { '@' })[0];
                    }
                    callNumber = GetCallNumber(callNumber);
                    if (FormLogin._Language == "English")
                    {
                        lblCallStates.Text = "calling";
                    }
                    else
                    {
                        lblCallStates.Text = "通话中";
                    }
                    // Leaving hold passes the same markers as a newly established call.
                    SetPhoneState(callNumber, call_id, "已建立通话", "当前通话", "");
                }




            }
            catch
            {
            }

        }
        /// <summary>
        /// Strips _AttendantPrefix from the front only when the number is longer than both the
        /// prefix and 5 characters. With prefix "0", "0861234" becomes "861234", while "01234"
        /// (length 5) is returned unchanged.
        /// </summary>
        private string GetCallNumber(string callNumber)
        {
            if (callNumber.Length > _AttendantPrefix.Length && callNumber.Length > 5)
            {
                if (callNumber.Substring(0, _AttendantPrefix.Length) == _AttendantPrefix)
                {
                    callNumber = callNumber.Substring(_AttendantPrefix.Length);
                }
            }
            return callNumber;
        }
        /// <summary>
        /// Parses a hang-up string the same way the caller does and returns the normalised number.
        /// For the hang-up marker, the active entry for that number is removed; if the entry named
        /// by lblNowExt's Tag still exists, the label returns to the talking state, overriding the
        /// idle text set just before. Strings without the marker go to DeletePhoneState instead.
        /// </summary>
        private string handup(string num)
        {
            string callNumber = "";

            callNumber = num.Replace("挂断电话", "").Replace("<>", "").Replace("sip:", "");
            if (callNumber.Contains("@"))
            {
                callNumber = callNumber.Split(new char[] { '@' })[0];
            }
            callNumber = GetCallNumber(callNumber);
            if (num.Contains("挂断电话"))
            {
                var ps = listPhoneState.Find(p => p.moduleState == "当前通话" && p.num == callNumber);
                if (ps != null)
                {
                    listPhoneState.Remove(ps);
                }

                if (lblNowExt.Tag != null)
                {
                    var phoneState = listPhoneState.Find(p => p.num == lblNowExt.Tag.ToString());
                    if (phoneState != null)
                    {
                        if (FormLogin._Language == "English")
                        {
                            lblCallStates.Text = "calling";
                        }
                        else
                        {
                            lblCallStates.Text = "通话中";
                        }




                    }
                }


            }
            else
            {
                DeletePhoneState(callNumber);

            }


            return callNumber;
        }


        void FormTransferPrompt_SetTransferEvent(string num)
        {
            // The chosen extension is placed in the dial box before TransferMethod runs.
            txtCall.Text = num;
            TransferMethod();
        }

        #region Http_Post
        /// <summary>
        /// Sends a raw HTTP/1.1 POST to path /xml over a new TCP socket and returns the whole reply
        /// text, headers included, as read by Recv. ClientIP must be a literal IPv4 address,
        /// because it goes through IPAddress.Parse and the socket uses InterNetwork. Errors from
        /// parsing, connecting, sending or receiving reach the caller.
        /// </summary>
        private static string GetHttp_Post(string content, string ClientIP, int ClientPort)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("POST /xml HTTP/1.1\r\n");
                sb.Append("Accept: */*\r\n");
                // Content-Length is taken from content.Length, which counts characters; the body
                // follows the blank line.
                sb.AppendFormat("Content-Length: {0}\r\n", content.Length);
                sb.AppendFormat("Host: {0}\r\n", ClientIP);
                sb.Append("User-Agent: Mozilla/4.0 (compatible; MSIE 5.01; Windows NT 5.0)\r\n");
                sb.Append("Content-Type: application/x-www-form-urlencoded\r\n");
                sb.Append("Accept-Language: zh-cn\r\n");
                // "Connection:close" asks the server to end the connection after replying.
                sb.Append("Connection:close\r\n\r\n");
                sb.AppendFormat("{0}\r\n", content);

                Byte[] Buffer = Encoding.UTF8.GetBytes(sb.ToString());
                //创建IP对象
                IPEndPoint TargetIP = new IPEndPoint(IPAddress.Parse(ClientIP), ClientPort);

                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(TargetIP);
                if (!socket.Connected)
                {
                }
                // The socket is closed inside Recv after reading.
                socket.Send(Buffer, Buffer.Length, SocketFlags.None);
                return Recv(socket, Encoding.GetEncoding("utf-8"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 收数据
        /// <summary>
        /// Reads a reply. It waits 50 ms, does one blocking Receive of up to 5120 bytes, keeps
        /// reading while Available reports buffered bytes, then closes the socket and returns the
        /// decoded text. Reading ends as soon as Available reaches zero.
        /// </summary>
        private static string Recv(Socket sock, Encoding encode)
        {
            try
            {
                Byte[] Buffer = new Byte[5120];
                StringBuilder result = new StringBuilder();
                Thread.Sleep(50);
                int ReceiveCount = sock.Receive(Buffer);
                result.Append(encode.GetString(Buffer, 0, ReceiveCount));
                while (sock.Available > 0)
                {
                    Array.Clear(Buffer, 0, Buffer.Length);
                    ReceiveCount = sock.Receive(Buffer);
                    result.Append(encode.GetString(Buffer, 0, ReceiveCount));
                    string s = encode.GetString(Buffer, 0, ReceiveCount);
                }

                sock.Close();
                return result.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 获取监听分机和主叫号码
        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        private string GetCallNum()
        {
            return "";

        }
        #endregion

        /// <summary>
        /// Each tick starts a new background thread for the PBX poll so the UI thread does not wait
        /// on network I/O. Background threads do not keep the process running at exit.
        /// </summary>
        private void timerCallTime_Tick(object sender, EventArgs e)
        {
            try
            {
                Thread t = new Thread(new ThreadStart(TimerCallConnect));
                t.IsBackground = true;
                t.Start();

            }
            catch
            {
            }

        }
        /// <summary>
        /// Polls the PBX. PBXConnection is split on commas, and fields 0, 1 and 3 give the address,
        /// port and password; with fewer than four fields, the address stays empty and the port
        /// stays 0. Any exception, including a failed connection or a malformed reply, is
        /// swallowed.
        /// </summary>
        private void TimerCallConnect()
        {

            try
            {

                string serverIP = "";
                int serverPort = 0;
                string user = "";
                string pass = "";
                if (PBXConnection.Length > 0 && PBXConnection.Contains(","))
                {
                    string[] str = PBXConnection.Split(new char[] { ',' });
                    if (str.Length >= 4)
                    {
                        serverIP = str[0];
                        int.TryParse(str[1], out serverPort);
                        user = str[2];
                        pass = str[3];

                    }
                }

              

                // _line_id is fetched once and cached. Item 4020 of the config reply is read and
                // the second '/'-separated field of its value is kept, so "a/b/c" gives "b". Until
                // this succeeds, every tick asks again.
                if (_line_id == "")
                {
                    string Auth_Http_0 = GetHttp_Post(string.Format("method=gw.config.get&id=4020&pass={0}",  pass), serverIP, serverPort);
                    // The response headers come before the XML, so only the text from "<?xml"
                    // onward is parsed.
                    int Auth_One_Index = Auth_Http_0.IndexOf("<?xml");
                    if (Auth_One_Index >= 0)
                    {
                        string Auth_Str = Auth_Http_0.Substring(Auth_One_Index);

                        XmlDocument xmlDocAuth = new XmlDocument();
                        // With XmlResolver set to null, no external resources are resolved while
                        // the document loads.
                        xmlDocAuth.XmlResolver = null;
                        xmlDocAuth.LoadXml(Auth_Str);
                        XmlNodeList xnsV = xmlDocAuth.SelectNodes("//item[@id='4020']/value");
                        if (xnsV != null && xnsV.Count > 0)
                        {
                            string sss = xnsV[0].InnerText;
                            string[] ssss = sss.Split(new char[] { '/' });
                            if (ssss.Length >= 2)
                            {
                                _line_id = ssss[1];
                            }
                        }
                    }
                }
               

                // Status request for the cached line id with range=160, using the same password.
                string Auth_Http = GetHttp_Post(string.Format("method=gw.status.get&line_id={1}&range=160&pass={0}", pass,  _line_id), serverIP, serverPort);


                if (Auth_Http.Length > 0)
                {
                    // Takes the text from the first <value> up to the last </value>, then turns
                    // closing tags into commas and strips opening tags. For example,
                    // "<value>A</value><value>B" becomes "A,B", giving one entry per value
                    // element, possibly with surrounding tags kept.
                    string str = Auth_Http.Substring(Auth_Http.IndexOf("<value>"), Auth_Http.LastIndexOf("</value>") - Auth_Http.IndexOf("<value>"));
                    str = str.Replace("<value>", "").Replace("</value>", ",");
                    string[] phoneMsg = str.Split(new char[] { ',' });
                    foreach (var phone in phoneMsg)
                    {
                        // IPEXT entries are "/"-separated, with field 2 holding the extension.
                        // With 8 or more fields, field 7 goes to ShowCallTime. With exactly 6 fields, the
                        // line is shown idle and the timer reset. Only the first entry matching
                        // this extension is used.
                        if (phone.Contains("IPEXT"))
                        {
                            string[] arr = phone.Split(new char[] { '/' });
                            if (arr.Length >= 8)
                            {
                                if (arr[0].Contains("IPEXT"))
                                {
                                    if (arr[2] == lblCallNumber.Text)
                                    {
                                        // ShowCallTime is invoked on the UI thread because this
                                        // method runs on the timer's background thread.
                                        operateTTDelegate = new OperateTTDelegate(ShowCallTime);
                                        this.Invoke(operateTTDelegate, new object[] { arr[7] });
                                        break;
                                    }
                                }

                            }
                            else if (arr.Length == 6)
                            {
                                if (arr[0].Contains("IPEXT"))
                                {
                                    if (arr[2] == lblCallNumber.Text)
                                    {

                                        operateTTDelegate = new OperateTTDelegate(ShowCallTime);
                                        // "0" makes ShowCallTime display a zero time.
                                        this.Invoke(operateTTDelegate, new object[] { "0" });
                                        if (FormLogin._Language == "English")
                                        {
                                            lblCallStates.Text = "In idle";
                                        }
                                        else
                                        {
                                            lblCallStates.Text = "空闲中";
                                        }
                                        break;
                                    }
                                }

                            }
                        }
                    }
                    // For one specific PBX brand, each FXS entry with at least 8 fields reports
                    // its port (field 2, trimmed) as idle when field 5 is "0" and as talking
                    // otherwise, through OperateStateDelegateS.
                    if (_TFJPBXBrand == "迅时")
                    {
                        foreach (var phone in phoneMsg)
                        {
                            if (phone.Contains("FXS"))
                            {
                                string[] arr = phone.Split(new char[] { '/' });
                                if (arr.Length >= 8)
                                {
                                    OperateStateDelegateS(arr[2].Trim() + "," + (arr[5] == "0" ? "空闲" : "通话中"));
                                }
                            }
                        }
                    }
                }

            }
            catch
            {

            }


        }


        /// <summary>
        /// Shows an integer count formatted by CommMethod.GetTime. Null or non-integer input shows
        /// "00:00:00".
        /// </summary>
        private void ShowCallTime(object obj)
        {


            if (obj != null)
            {
                int time = 0;
                if (int.TryParse(obj.ToString(), out time))
                {
                    lbltime.Text = CommMethod.GetTime(time);
                }
                else
                {
                    lbltime.Text = "00:00:00";
                }
            }
            else
            {
                lbltime.Text = "00:00:00";
            }



        }


        private void dgvExtension_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Click and cell-enter both fill the dial box, so moving through the grid by keyboard
            // also updates it.
            txtCallValue_E(e);
        }
        private void dgvExtension_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            txtCallValue_E(e);
        }
        /// <summary>
        /// 点击获取对应值给[拨号器]显示
        /// </summary>
        /// <param name="e"></param>
        private void txtCallValue_E(DataGridViewCellEventArgs e)
        {
            // Column 2 copies the row's ExtensionNum and column 3 copies its CallNumber. The
            // header row (index -1) and all other columns are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                if (dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"] != null && dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"].Value != null)
                {
                    string ext = dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"].Value.ToString();
                    txtCall.Text = ext;
                }
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == 3)
            {
                if (dgvExtension.Rows[e.RowIndex].Cells["CallNumber"] != null && dgvExtension.Rows[e.RowIndex].Cells["CallNumber"].Value != null)
                {
                    string ext = dgvExtension.Rows[e.RowIndex].Cells["CallNumber"].Value.ToString();

                    txtCall.Text = ext;
                }
            }
        }

        #region 组织结构并绑定
        /// <summary>
        /// Recursively attaches every department whose ParentDepartmentID equals ParentID, using
        /// DepartmentName as the node text and DepartmentID as the node Name, then descends into
        /// each child with its own ID. The parent links must form a tree for the recursion to end.
        /// </summary>
        private void AddTree(int ParentID, TreeNode pNode, DataTable dt)
        {
            DataRow[] drs = dt.Select(" ParentDepartmentID=" + ParentID.ToString());
            foreach (DataRow row in drs)
            {
                TreeNode CNode = new TreeNode();
                CNode.Text = row["DepartmentName"].ToString();
                CNode.Name = row["DepartmentID"].ToString();
                pNode.Nodes.Add(CNode);
                AddTree(int.Parse(row["DepartmentID"].ToString()), CNode, dt);
            }
        }
        #endregion
        #region 通讯录组织结构并绑定
        private void AddContactsTree(int ParentID, TreeNode pNode)
        {
            if (dtContactsDirectory == null) return;
            // Same walk for contacts directories. It returns early when the table is null, and
            // node names get a "C" prefix, so ID 12 becomes "C12".
            DataRow[] drs = dtContactsDirectory.Select(" ParentContactsDirectoryID=" + ParentID.ToString());
            foreach (DataRow row in drs)
            {
                TreeNode CNode = new TreeNode();
                CNode.Text = row["ContactsDirectoryName"].ToString();
                CNode.Name = "C" + row["ContactsDirectoryID"].ToString();
                pNode.Nodes.Add(CNode);
                AddContactsTree(int.Parse(row["ContactsDirectoryID"].ToString()), CNode);
            }
        }
        #endregion


        private void panCallStatus_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panCallMissed_Paint(object sender, PaintEventArgs e)
        {

        }
    }
    #endregion


}
