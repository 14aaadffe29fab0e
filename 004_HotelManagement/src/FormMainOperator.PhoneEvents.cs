/*
 * Turns text events from the phone layer into call state, on-screen status, TCP notifications and
 * database call and traffic records, and polls the PBX for the running call time. WorkPhone parses
 * each event into a call id, an event marker and a remote number. It then updates listPhoneState
 * through SetPhoneState or handup, refreshes the display through HandleCallStateAll on the UI
 * thread, and writes OperatorCallRecord and OperatorTraffic rows. Records are linked by CallID: an
 * incoming or outgoing event adds the row, establishing sets StartTime, and hanging up reads
 * StartTime back to compute the duration. The rest handles the department tree, contact search and
 * shortcut buttons, sharing _treeNodeID and strDepartmentID between them.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TapiInterface;

namespace HotelManagement
{
    public partial class FormMainOperator : Form
    {

        #region 通话接收 WorkPhone
        /// <summary>
        /// 通话接收
        /// </summary>
        private void WorkPhone(object obj)
        {
            // A null event returns before callButton is touched or anything is logged.
            if (obj == null)
                return;

            string callNumber = "";
            string strValue = obj.ToString();

            // Set for every non-null event, before the text is parsed or matched.
            callButton = "F4";
            string call_id = ""; //通话ID

            //摘机|20170503-1234
            //挂机|20170503-1234
            if (strValue.Contains("|"))
            {
                // Only the first two pipe-separated pieces are used: the part after the first pipe
                // becomes the call id and the part before it becomes the event text. A message
                // with no pipe leaves call_id empty, which skips every lookup by CallID further
                // down.
                call_id = strValue.Split('|')[1];
                strValue = strValue.Split('|')[0];
            }
            try
            {
                // The branches below are tested with Contains in this order and the first match
                // wins. The pick-up and put-down markers are logged and then do nothing. The hold
                // branch explicitly excludes the cancel-hold text because that text also contains
                // the hold marker.
                CommMethod.LogWriteFunc("日志", "接收到：" + strValue + ";call_id:" + call_id, "话机操作日志");
                if (strValue.Contains("摘机"))
                {
                }
                else if (strValue.Contains("挂机"))
                {
                }
                else if (strValue.Contains("挂断电话"))
                {
                    // Each marker branch parses the number the same way: remove the marker, the
                    // literal "<>" pair and the "sip:" prefix, then cut at '@'. For example,
                    // "挂断电话sip:8001@host" becomes "8001".
                    callNumber = strValue.Replace("挂断电话", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                        callNumber = callNumber.Split('@')[0];

                    // Removes the attendant prefix so the number matches the entries kept in
                    // listPhoneState.
                    callNumber = GetCallNumber(callNumber);

                    // The branch only acts when this number has an entry in the current-call
                    // module. A hang-up for an untracked number is logged above and otherwise
                    // ignored.
                    PhoneStateModel phone = listPhoneState.Find(p => p.moduleState == "当前通话" && p.num == callNumber);
                    if (phone != null)
                    {
                        if (FormLogin._Language == "English")
                            lblCallStates.Text = "In idle";
                        else
                            lblCallStates.Text = "空闲中";

                        // handup parses the same number again from the full event text and removes
                        // its current-call entry. It can also switch the label just set back to
                        // in-call if lblNowExt still points at a tracked line.
                        callNumber = handup(strValue);
                        operateCallState = HandleCallStateAll;
                        // Invoke runs HandleCallStateAll on the UI thread and blocks this caller
                        // until it returns.
                        this.Invoke(operateCallState);
                        if (tcpBaseClient != null)
                        {
                            // Pauses 800 ms before telling the TCP peer
                            // "&&HangUp&&number|extension". The extension is read from
                            // lblCallNumber.
                            Thread.Sleep(800);
                            tcpBaseClient.Send("&&HangUp&&" + callNumber + "|" + lblCallNumber.Text + "\r\n");
                        }


                        try
                        {
                            if (!string.IsNullOrEmpty(call_id))
                            {
                                // Takes the newest record for this call id (ordered by ID
                                // descending, element 0). SqlEscape doubles any single quotes so
                                // the id fits inside the quoted literal.
                                List<OperatorCallRecord> operatorCallRecords = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", SqlEscape(call_id)));
                                if (operatorCallRecords.Count > 0)
                                {
                                    OperatorCallRecord operatorCallRecord = operatorCallRecords[0];
                                    // A duration is only written when the established branch has
                                    // already stored StartTime. For example, a start of 10:00:00
                                    // and an end of 10:02:05 gives 125 seconds for ConvertTime.
                                    // EndTime is formatted and parsed back, so fractions of a
                                    // second are dropped.
                                    if (!string.IsNullOrEmpty(operatorCallRecord.StartTime))
                                    {
                                        operatorCallRecord.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        DateTime time = Convert.ToDateTime(operatorCallRecord.EndTime);
                                        TimeSpan tss = time.Subtract(Convert.ToDateTime(operatorCallRecord.StartTime));
                                        operatorCallRecord.CallDuration = CommMethod.ConvertTime(Convert.ToInt32(tss.TotalSeconds));
                                    }
                                    // Appends the normal-hang-up marker after a slash instead of
                                    // replacing earlier operations recorded on the same call.
                                    if (string.IsNullOrEmpty(operatorCallRecord.Operating))
                                    {
                                        operatorCallRecord.Operating = "正常挂断";
                                    }
                                    else
                                    {
                                        operatorCallRecord.Operating = operatorCallRecord.Operating + "/正常挂断";
                                    }
                                    string v = "";
                                    operatorCallRecordManager.Update(operatorCallRecord, out v);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // Database errors are logged here, so the hang-up display and TCP
                            // message above still stand.
                            TELSALIA.LogLib.LogWriter.Log.Error("修改挂断电话operatorCallRecord出错：" + ex.Message);
                        }
                    }
                }
                else if (strValue.Contains("已建立通话"))
                {
                    callNumber = strValue.Replace("已建立通话", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                        callNumber = callNumber.Split('@')[0];

                    callNumber = GetCallNumber(callNumber);
                    // Moves the number into the established state of the current-call module with
                    // no time stamp.
                    SetPhoneState(callNumber, call_id, "已建立通话", "当前通话", "");

                    if (FormLogin._Language == "English")
                        lblCallStates.Text = "calling";
                    else
                        lblCallStates.Text = "通话中";


                    #region 判断是否弹窗提示转接

                    // TransferPromptTime is read as a number of minutes. If it is missing or
                    // unparsable, Prompt stays 0 and the look-back window shrinks to the current
                    // moment.
                    double Prompt = 0;
                    double.TryParse(appConfigManager.GetModel("TransferPromptTime"), out Prompt);
                    // Compared case-sensitively to the exact text "true".
                    if (_IsTransferPrompt == "true")
                    {
                        // Looks for calls in direction 1 from this number newer than Prompt
                        // minutes ago, newest first. With Prompt 5 at 14:30 the condition is
                        // CallDate later than 14:25:00. The extension of the newest match is
                        // offered for transfer.
                        List<TELSALIA.BillCommon.Models.DataModel.CallRecord> CallRecords = callrecordManager.GetModelList(string.Format("CallNumber='{0}' AND CallDate>'{1}' AND CallDirection=1 order by CallRecordID desc", SqlEscape(callNumber), DateTime.Now.AddMinutes(-Prompt).ToString("yyyy-MM-dd HH:mm:ss")));
                        if (CallRecords != null && CallRecords.Count > 0)
                        {
                            if (FormLogin._Language == "English")
                            {
                                // The prompt form is created and shown through Invoke so that it
                                // belongs to the UI thread. Its SetTransferEvent fills txtCall and
                                // starts TransferMethod.
                                button1.Invoke(new EventHandler(delegate
                                {
                                    FormTransferPromptE formTransferPrompt = new FormTransferPromptE(CallRecords[0].ExtensionNum);
                                    formTransferPrompt.SetTransferEvent += new FormTransferPromptE.SetTransfer(FormTransferPrompt_SetTransferEvent);
                                    formTransferPrompt.Show();
                                }));
                            }
                            else
                            {
                                button1.Invoke(new EventHandler(delegate
                                {
                                    FormTransferPrompt formTransferPrompt = new FormTransferPrompt(CallRecords[0].ExtensionNum);
                                    formTransferPrompt.SetTransferEvent += new FormTransferPrompt.SetTransfer(FormTransferPrompt_SetTransferEvent);
                                    formTransferPrompt.Show();
                                }));

                            }
                        }
                    }

                    #endregion

                    // Refreshes the call display on the UI thread after the state change and the
                    // possible prompt.
                    operateCallState = HandleCallStateAll;
                    this.Invoke(operateCallState);


                    try
                    {
                        if (!string.IsNullOrEmpty(call_id))
                        {
                            List<OperatorCallRecord> operatorCallRecords = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", SqlEscape(call_id)));
                            if (operatorCallRecords.Count > 0)
                            {
                                OperatorCallRecord operatorCallRecord = operatorCallRecords[0];
                                // Marks the call as answered and stores StartTime; the hang-up
                                // branch later reads StartTime to compute CallDuration.
                                operatorCallRecord.CallMethod = "已接";
                                operatorCallRecord.StartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string v = "";
                                operatorCallRecordManager.Update(operatorCallRecord, out v);


                                // Each counted event adds a new OperatorTraffic row with one
                                // counter set to 1 and ReservedFile holding the current time text.
                                OperatorTraffic operatorTraffic = new OperatorTraffic();
                                operatorTraffic.JobNum = FormLogin.LoginName;
                                operatorTraffic.TrueName = FormLogin.TrueName;
                                operatorTraffic.AnswerCount = 1;
                                operatorTraffic.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                operatorTrafficManager.Add(operatorTraffic, out v);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        TELSALIA.LogLib.LogWriter.Log.Error("修改已建立通话operatorCallRecord出错：" + ex.Message);
                    }
                }
                else if (strValue.Contains("未接来电"))
                {
                    // Unlike the other branches, the number is not passed through GetCallNumber
                    // before it is matched against listPhoneState.
                    callNumber = strValue.Replace("未接来电", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                        callNumber = callNumber.Split('@')[0];

                    PhoneStateModel phone = listPhoneState.Find(p => p.moduleState == "当前通话" && p.num == callNumber);
                    if (phone != null)
                    {
                        // The state entry moves to the missed-call module, stamped with the time
                        // of day as HH:mm:ss.
                        SetPhoneState(callNumber, call_id, "未接", "未接来电", DateTime.Now.ToString("HH:mm:ss"));

                        if (FormLogin._Language == "English")
                            lblCallStates.Text = "In idle";
                        else
                            lblCallStates.Text = "空闲中";

                        operateCallState = HandleCallStateAll;
                        this.Invoke(operateCallState);
                        if (tcpBaseClient != null)
                        {
                            Thread.Sleep(800);
                            // Sends the same HangUp message as a normal hang-up, after the same
                            // 800 ms pause.
                            tcpBaseClient.Send("&&HangUp&&" + callNumber + "|" + lblCallNumber.Text + "\r\n");
                        }

                        try
                        {
                            // Prefers the newest record with this call id. Without a call id it
                            // falls back to the newest record for the remote number.
                            if (!string.IsNullOrEmpty(call_id))
                            {
                                List<OperatorCallRecord> operatorCallRecords = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", SqlEscape(call_id)));
                                if (operatorCallRecords.Count > 0)
                                {
                                    OperatorCallRecord operatorCallRecord = operatorCallRecords[0];
                                    operatorCallRecord.CallMethod = "未接";
                                    string v = "";
                                    operatorCallRecordManager.Update(operatorCallRecord, out v);

                                    OperatorTraffic operatorTraffic = new OperatorTraffic();
                                    operatorTraffic.JobNum = FormLogin.LoginName;
                                    operatorTraffic.TrueName = FormLogin.TrueName;
                                    operatorTraffic.MissedCount = 1;
                                    operatorTraffic.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    operatorTrafficManager.Add(operatorTraffic, out v);
                                }
                            }
                            else if (!string.IsNullOrEmpty(callNumber))
                            {
                                List<OperatorCallRecord> operatorCallRecords = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallNumber='{0}' order by ID desc", SqlEscape(callNumber)));
                                if (operatorCallRecords.Count > 0)
                                {
                                    OperatorCallRecord operatorCallRecord = operatorCallRecords[0];
                                    operatorCallRecord.CallMethod = "未接";
                                    string v = "";
                                    operatorCallRecordManager.Update(operatorCallRecord, out v);

                                    OperatorTraffic operatorTraffic = new OperatorTraffic();
                                    operatorTraffic.JobNum = FormLogin.LoginName;
                                    operatorTraffic.TrueName = FormLogin.TrueName;
                                    operatorTraffic.MissedCount = 1;
                                    operatorTraffic.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    operatorTrafficManager.Add(operatorTraffic, out v);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            TELSALIA.LogLib.LogWriter.Log.Error("修改未接来电operatorCallRecord出错：" + ex.Message);
                        }
                    }
                }
                else if (strValue.Contains("外呼"))
                {
                    // Outgoing dial: the number is put into the current-call module and a new call
                    // record plus a traffic row are added straight away.
                    if (FormLogin._Language == "English")
                        lblCallStates.Text = "In the call";
                    else
                        lblCallStates.Text = "呼叫中";

                    callNumber = strValue.Replace("外呼", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                        callNumber = callNumber.Split('@')[0];

                    callNumber = GetCallNumber(callNumber);

                    SetPhoneState(callNumber, call_id, "外呼", "当前通话", "");

                    // Finds the first entry for the number in any module, not only the
                    // current-call one, and flags it as outgoing.
                    PhoneStateModel phoneState = listPhoneState.Find(p => p.num == callNumber);
                    if (phoneState != null)
                    {
                        phoneState.isOutCall = true;
                    }

                    operateCallState = HandleCallStateAll;
                    this.Invoke(operateCallState);

                    if (tcpBaseClient != null)
                    {
                        // Sends "&&ANSWERED&&number|extension|Out" right away, without the pause
                        // that the incoming branch uses.
                        tcpBaseClient.Send("&&ANSWERED&&" + callNumber + "|" + lblCallNumber.Text + "|Out\r\n");
                    }

                    DateTime dt = DateTime.Now;
                    OperatorCallRecord operatorCallRecord = new OperatorCallRecord();
                    operatorCallRecord.CallID = call_id;
                    operatorCallRecord.ExtensionNum = lblCallNumber.Text;
                    operatorCallRecord.CallNumber = callNumber;
                    operatorCallRecord.CallType = "呼出";
                    operatorCallRecord.CallDate = dt;
                    // The area comes from the number lookup when it finds a match; otherwise both
                    // Area and AreaName fall back to _LocalAreaName.
                    Mobilarea mobilarea = mobilareaManager.GetModelByCallNum(callNumber);
                    if (mobilarea != null)
                    {
                        operatorCallRecord.Area = mobilarea.Area;
                        operatorCallRecord.AreaName = mobilarea.AreaName;
                    }
                    else
                    {
                        operatorCallRecord.Area = _LocalAreaName;
                        operatorCallRecord.AreaName = _LocalAreaName;
                    }
                    operatorCallRecord.JobNum = FormLogin.LoginName;
                    operatorCallRecord.TrueName = FormLogin.TrueName;
                    // Outgoing calls are recorded as answered when the dial event arrives, and
                    // count once toward outgoing traffic; answered traffic is counted when the
                    // call is established.
                    operatorCallRecord.CallMethod = "已接";
                    string v2 = "";
                    operatorCallRecordManager.Add(operatorCallRecord, out v2);

                    OperatorTraffic operatorTraffic = new OperatorTraffic();
                    operatorTraffic.JobNum = FormLogin.LoginName;
                    operatorTraffic.TrueName = FormLogin.TrueName;
                    operatorTraffic.CallOutCount = 1;
                    // AnswerCount is set to 0 explicitly, so this row counts only as outgoing
                    // traffic.
                    operatorTraffic.AnswerCount = 0;
                    operatorTraffic.ReservedFile = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    operatorTrafficManager.Add(operatorTraffic, out v2);
                }
                else if (strValue.Contains("sip:") && strValue.Contains("呼入"))
                {
                    if (FormLogin._Language == "English")
                        lblCallStates.Text = "ringing";
                    else
                        lblCallStates.Text = "振铃中";
                    // Holds whenever this branch is reached, because strValue has already matched
                    // two non-empty substrings.
                    if (strValue.Length > 0)
                    {
                        // The number lies between the first ':' and the first '@'. In
                        // "呼入sip:8001@host", ':' is at index 5 and '@' at index 10, so
                        // Substring(5, 5) gives ":8001" and the colon is then removed, leaving
                        // "8001". If '@' came before ':', the negative length would throw and land
                        // in the outer catch.
                        int beginIndex = 0;
                        if (strValue.Contains(":"))
                            beginIndex = strValue.IndexOf(":");
                        int endIndex = strValue.Length;
                        if (strValue.Contains("@"))
                            endIndex = strValue.IndexOf("@");
                        callNumber = strValue.Substring(beginIndex, endIndex - beginIndex).Replace(":", "").Replace("@", "");

                        // The incoming number is stored without removing the attendant prefix.
                        SetPhoneState(callNumber, call_id, "呼入", "当前通话", "");

                        operateCallState = HandleCallStateAll;
                        this.Invoke(operateCallState);
                        if (tcpBaseClient != null)
                        {
                            Thread.Sleep(800);
                            tcpBaseClient.Send("&&ANSWERED&&" + callNumber + "|" + lblCallNumber.Text + "|In\r\n"); //被呼入，"被"表示对方，"呼"表示自己，"In"表示是呼入
                        }
                    }

                    // CallMethod is left unset on incoming records. The established or missed
                    // branch fills it in later by CallID.
                    DateTime dt = DateTime.Now;
                    OperatorCallRecord operatorCallRecord = new OperatorCallRecord();
                    operatorCallRecord.CallID = call_id;
                    operatorCallRecord.ExtensionNum = lblCallNumber.Text;
                    operatorCallRecord.CallNumber = callNumber;
                    operatorCallRecord.CallType = "呼入";
                    operatorCallRecord.CallDate = dt;
                    Mobilarea mobilarea = mobilareaManager.GetModelByCallNum(callNumber);
                    if (mobilarea != null)
                    {
                        operatorCallRecord.Area = mobilarea.Area;
                        operatorCallRecord.AreaName = mobilarea.AreaName;
                    }
                    else
                    {
                        operatorCallRecord.Area = _LocalAreaName;
                        operatorCallRecord.AreaName = _LocalAreaName;
                    }
                    operatorCallRecord.JobNum = FormLogin.LoginName;
                    operatorCallRecord.TrueName = FormLogin.TrueName;
                    string v = "";
                    operatorCallRecordManager.Add(operatorCallRecord, out v);

                    OperatorTraffic operatorTraffic = new OperatorTraffic();
                    operatorTraffic.JobNum = FormLogin.LoginName;
                    operatorTraffic.TrueName = FormLogin.TrueName;
                    // Counts one incoming call for the signed-in operator.
                    operatorTraffic.CallInCout = 1;
                    operatorTraffic.ReservedFile = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    operatorTrafficManager.Add(operatorTraffic, out v);

                }
                else if (strValue.Contains("保持") && !strValue.Contains("取消保持"))
                {
                    // Hold: only the state entry and the label change; no record or TCP message is
                    // written.
                    callNumber = strValue.Replace("保持", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                        callNumber = callNumber.Split('@')[0];

                    callNumber = GetCallNumber(callNumber);

                    if (FormLogin._Language == "English")
                        lblCallStates.Text = "calling";
                    else
                        lblCallStates.Text = "保持中";

                    SetPhoneState(callNumber, call_id, "保持", "当前通话", "");
                }
                else if (strValue.Contains("取消保持"))
                {
                    callNumber = strValue.Replace("取消保持", "").Replace("<>", "").Replace("sip:", "");
                    if (callNumber.Contains("@"))
                        callNumber = callNumber.Split('@')[0];

                    callNumber = GetCallNumber(callNumber);

                    if (FormLogin._Language == "English")
                        lblCallStates.Text = "calling";
                    else
                        lblCallStates.Text = "通话中";

                    // Cancelling hold puts the entry back into the same state the established
                    // branch uses.
                    SetPhoneState(callNumber, call_id, "已建立通话", "当前通话", "");
                }
            }
            catch (Exception ex)
            {
                // Any exception outside the inner try blocks ends handling of the event here.
                // Steps after the failing one in that branch are skipped.
                TELSALIA.LogLib.LogWriter.Log.Error("CallmsgEvent出错：" + ex.Message);
            }

        }
        #endregion
        /// <summary>
        /// Strips _AttendantPrefix only when the number is strictly longer than the prefix. With
        /// prefix "9", "98001" becomes "8001" while "9" on its own is returned unchanged.
        /// </summary>
        private string GetCallNumber(string callNumber)
        {
            if (callNumber.Length > _AttendantPrefix.Length)
            {
                if (callNumber.Substring(0, _AttendantPrefix.Length) == _AttendantPrefix)
                {
                    callNumber = callNumber.Substring(_AttendantPrefix.Length);
                }
            }
            return callNumber;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; for example, a'b
        /// becomes a''b. Null passes through unchanged.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region 挂机事件处理
        /// <summary>
        /// Parses the number the same way as WorkPhone. If the text carries the hang-up marker, it
        /// removes the current-call entry and checks lblNowExt.Tag. Otherwise it removes the number
        /// through DeletePhoneState. It returns the parsed number.
        /// </summary>
        private string handup(string num)
        {
            string NowCallNumber = num.Replace("挂断电话", "").Replace("<>", "").Replace("sip:", "");
            if (NowCallNumber.Contains("@"))
                NowCallNumber = NowCallNumber.Split('@')[0];
            NowCallNumber = GetCallNumber(NowCallNumber);
            if (num.Contains("挂断电话"))
            {
                PhoneStateModel phone = listPhoneState.Find(p => p.moduleState == "当前通话" && p.num == NowCallNumber);
                if (phone != null)
                    listPhoneState.Remove(phone);//删除

                // WorkPhone has just set the label to idle. If the extension in lblNowExt.Tag
                // still has an entry in listPhoneState, the label is switched back to in-call.
                if (lblNowExt.Tag != null)
                {
                    phone = listPhoneState.Find(p => p.num == lblNowExt.Tag.ToString());
                    if (phone != null)
                    {
                        if (FormLogin._Language == "English")
                            lblCallStates.Text = "calling";
                        else
                            lblCallStates.Text = "通话中";
                    }
                }

            }
            else
            {
                DeletePhoneState(NowCallNumber);
            }

            return NowCallNumber;
        }
        #endregion
        /// <summary>
        /// Called by either transfer prompt form with the chosen extension. It places the extension
        /// in txtCall and then starts TransferMethod.
        /// </summary>
        private void FormTransferPrompt_SetTransferEvent(string num)
        {
            this.txtCall.Text = num;
            TransferMethod();
        }

        #region 获取网页
        /// <summary>
        /// 获取网页
        /// </summary>
        /// <param name="content">请求参数</param>
        /// <param name="ClientIP">请求地址</param>
        /// <param name="ClientPort">请求端口</param>
        /// <returns>返回响应</returns>
        private static string GetHttp_Post(string content, string ClientIP, int ClientPort)
        {
            // Writes a raw HTTP/1.1 POST to /xml with a form-encoded body. Content-Length counts
            // characters, which equals the UTF-8 byte count for ASCII bodies such as the query
            // strings built in TimerCallConnect.
            try
            {
                StringBuilder var_sb = new StringBuilder();
                var_sb.Append("POST /xml HTTP/1.1\r\n");
                var_sb.Append("Accept: */*\r\n");
                var_sb.AppendFormat("Content-Length: {0}\r\n", content.Length);
                var_sb.AppendFormat("Host: {0}\r\n", ClientIP);
                var_sb.Append("User-Agent: Mozilla/4.0 (compatible; MSIE 5.01; Windows NT 5.0)\r\n");
                var_sb.Append("Content-Type: application/x-www-form-urlencoded\r\n");
                var_sb.Append("Accept-Language: zh-cn\r\n");
                var_sb.Append("Connection:close\r\n\r\n");
                var_sb.AppendFormat("{0}\r\n", content);
                // IPAddress.Parse needs a literal IPv4 address here, because the socket uses
                // InterNetwork; a host name throws FormatException.
                byte[] var_userRequest = Encoding.UTF8.GetBytes(var_sb.ToString());
                //创建IPEndPoint 
                IPEndPoint var_ip = new IPEndPoint(IPAddress.Parse(ClientIP), ClientPort);
                //创建socket 
                Socket var_conn = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                //连接服务器
                var_conn.Connect(var_ip);
                var_conn.Send(var_userRequest, var_userRequest.Length, SocketFlags.None);
                // Recv returns the whole response text, headers included, and closes the socket.
                return Recv(var_conn, Encoding.GetEncoding("utf-8"));
            }
            catch (Exception ex)
            {
                // Errors go back to the caller; TimerCallConnect catches and discards them.
                throw ex;
            }
        }

        /// <summary>
        /// After a 50 ms wait, Recv does one blocking Receive of up to 5120 bytes. It keeps reading
        /// only while Available reports buffered bytes, so it returns whatever has arrived once the
        /// buffer is momentarily empty.
        /// </summary>
        private static string Recv(Socket sock, Encoding encode)
        {
            try
            {
                byte[] var_b = new byte[5120];
                StringBuilder var_sb = new StringBuilder();
                Thread.Sleep(50);
                int var_r = sock.Receive(var_b);
                var_sb.Append(encode.GetString(var_b, 0, var_r));
                while (sock.Available > 0)
                {
                    Array.Clear(var_b, 0, var_b.Length);
                    var_r = sock.Receive(var_b);
                    var_sb.Append(encode.GetString(var_b, 0, var_r));
                }
                sock.Close();
                return var_sb.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        private string GetCallNum()
        {
            return "";
        }

        #region 通话计时器
        /// <summary>
        /// 通话计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerCallTime_Tick(object sender, EventArgs e)
        {
            // Each tick starts a new thread for the PBX query, so the UI thread never waits on the
            // socket. Failures to start the thread are ignored.
            try
            {
                System.Threading.Thread threadCall = new Thread(TimerCallConnect);
                threadCall.Start();
            }
            catch
            { }

        }
        /// <summary>
        /// 通话计时器
        /// </summary>
        private void TimerCallConnect()
        {
            // PBXConnection is read as comma-separated address, port, smdr and password. With
            // fewer than four parts, address stays empty and port stays 0, so the request fails
            // inside this try and is discarded.
            try
            {
                string address = "";
                int port = 0;
                string smdr = "";
                string adminPass = "";
                if (PBXConnection.Length > 0 && PBXConnection.Contains(","))
                {
                    string[] PBXConnections = PBXConnection.Split(',');
                    if (PBXConnections.Length >= 4)
                    {
                        address = PBXConnections[0];
                        int.TryParse(PBXConnections[1], out port);
                        smdr = PBXConnections[2];
                        adminPass = PBXConnections[3];
                    }
                }
                #region 获取监控端口
                // The line id is fetched once and cached in _line_id for later ticks. If the
                // lookup fails it stays empty and is tried again on the next tick.
                if (_line_id == "")
                {
                    string gw_num = GetHttp_Post("method=gw.config.get&id=4020&pass=" + adminPass, address, port);

                    // The response still carries its HTTP headers, so the XML is parsed from
                    // "<?xml" onward.
                    int index_xml = gw_num.IndexOf("<?xml");
                    if (index_xml >= 0)
                    {
                        string get_gw_num_res = gw_num.Substring(index_xml);
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(get_gw_num_res);
                        XmlNodeList configs = xmlDoc.SelectNodes("//item[@id='4020']/value");
                        if (configs != null && configs.Count > 0)
                        {
                            string custGroup = configs[0].InnerText;
                            // The line id is the second slash-separated piece of the config value;
                            // for example, "a/b/c" gives "b".
                            string[] custGroups = custGroup.Split('/');
                            if (custGroups.Length >= 2)
                            {
                                _line_id = custGroups[1];
                            }
                        }
                    }
                }
                #endregion

                string result = GetHttp_Post("method=gw.status.get&line_id=" + _line_id + "&range=160" + "&pass=" + adminPass, address, port);
                if (result.Length > 0)
                {
                    // Takes the text from the first <value> to the last </value>, excluding that
                    // last tag. Each inner </value> becomes a comma, so
                    // "<value>A</value><value>B</value>" turns into "A,B". A response with no
                    // <value> makes Substring throw, and the catch below swallows it.
                    string callResult = result.Substring(result.IndexOf("<value>"), result.LastIndexOf("</value>") - result.IndexOf("<value>")).Replace("<value>", "").Replace("</value>", ",");
                    string[] calls = callResult.Split(',');
                    foreach (string str in calls)
                    {
                        // Only entries containing "IPEXT" are examined. Field 2 must equal this
                        // operator's extension from lblCallNumber.
                        if (str.Contains("IPEXT"))
                        {
                            string[] sc = str.Split('/');
                            if (sc.Length >= 8)
                            {
                                // With eight or more slash-separated fields, field 7 is passed to
                                // ShowCallTime as the elapsed seconds. The loop stops at the first
                                // matching entry.
                                if (sc[0].Contains("IPEXT") && sc[2] == lblCallNumber.Text)
                                {
                                    this.operateTTDelegate = new OperateTTDelegate(ShowCallTime);
                                    this.Invoke(operateTTDelegate, new object[] { sc[7] });
                                    break;
                                }
                            }
                            else if (sc.Length == 6)
                            {
                                // With exactly six fields, the call time is reset to 0 and the
                                // status shows idle.
                                if (sc[0].Contains("IPEXT") && sc[2] == lblCallNumber.Text)
                                {
                                    this.operateTTDelegate = new OperateTTDelegate(ShowCallTime);
                                    this.Invoke(operateTTDelegate, "0");

                                    // This label is set from the worker thread started by the
                                    // timer, unlike the ShowCallTime call just above, which is marshalled
                                    // through Invoke.
                                    if (FormLogin._Language == "English")
                                        lblCallStates.Text = "In idle";
                                    else
                                        lblCallStates.Text = "空闲中";
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// A numeric value is formatted by CommMethod.GetTime. Null or non-numeric input shows
        /// 00:00:00.
        /// </summary>
        private void ShowCallTime(object obj)
        {
            if (obj != null)
            {
                int time = 0;
                if (int.TryParse(obj.ToString(), out time))
                {
                    this.lbltime.Text = CommMethod.GetTime(time);
                }
                else
                {
                    this.lbltime.Text = "00:00:00";
                }
            }
            else
            {
                this.lbltime.Text = "00:00:00";
            }
        }
        #endregion

        #region dgvExtension
        /// <summary>
        /// Negative indexes come from header clicks and are ignored. A click on any cell of a data
        /// row copies that row's ExtensionNum into txtCall.
        /// </summary>
        private void dgvExtension_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"] != null && dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"].Value != null)
                {
                    var fromNumber = dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"].Value.ToString();
                    txtCall.Text = fromNumber;
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the department tree depth first from dt. Each row whose ParentDepartmentID equals
        /// ParentID becomes a child node named by its DepartmentID, and the method then recurses
        /// with that id. ExpandAll runs at every level of recursion.
        /// </summary>
        private void AddTree(int ParentID, TreeNode pNode, DataTable dt)
        {
            tvDepartment.ExpandAll();
            DataRow[] rows = dt.Select(" ParentDepartmentID=" + ParentID.ToString());
            foreach (DataRow row in rows)
            {
                TreeNode node = new TreeNode();
                node.Text = row["DepartmentName"].ToString();
                node.Name = row["DepartmentID"].ToString();
                pNode.Nodes.Add(node);

                AddTree(int.Parse(row["DepartmentID"].ToString()), node, dt);
            }

        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        #region 绘制边框
        /// <summary>
        /// 通话状态和最近来电
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panCallStatus_Paint(object sender, PaintEventArgs e)
        {
            // One pixel is taken off the width and height so the right and bottom edges fall
            // inside the panel.
            e.Graphics.DrawRectangle(Pens.SkyBlue, 0, 0, panCallStatus.Width - 1, panCallStatus.Height - 1);
        }

        private void panCallMissed_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.SkyBlue, 0, 0, panCallMissed.Width - 1, panCallMissed.Height - 1);
        }
        #endregion

        #region 加载联系人 tvDepartment_AfterSelect
        /// <summary>
        /// 点击部门加载联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDepartment_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Rebuilds strDepartmentID as the selected department plus all of its descendants,
            // comma-separated, with the trailing comma removed. Node 3 with children 5 (which has
            // child 8) and 6 gives "3,5,8,6".
            _treeNodeID = 0;
            strDepartmentID.Clear();
            string where = GetWhere();

            int departmentID = 0; //部门
            if (tvDepartment.SelectedNode != null)
            {
                // Node names are department ids, as set in AddTree. Convert.ToInt32 throws on a
                // name that is not a number.
                departmentID = Convert.ToInt32(tvDepartment.SelectedNode.Name);
                _treeNodeID = departmentID;
                if (departmentID > 0)
                {
                    strDepartmentID.AppendFormat("{0},", departmentID);

                    foreach (TreeNode itemNode in tvDepartment.SelectedNode.Nodes)
                    {
                        strDepartmentID.AppendFormat("{0},", itemNode.Name);
                        DiGui(itemNode);
                    }
                    if (strDepartmentID.Length > 0)
                        strDepartmentID.Remove(strDepartmentID.Length - 1, 1);
                }
            }


            // Ids of zero or above show the paged card or list view; a negative id switches to the
            // contacts grid. Calling the radio-button handler directly reloads the view that is
            // currently checked.
            if (departmentID >= 0)
            {
                pager.Visible = true;
                if (rbKZ.Checked)
                {
                    rbKZ_CheckedChanged(null, null);
                }
                else
                {
                    rbLB_CheckedChanged(null, null);
                }
                panContacts.Visible = false;
                rbLB.Enabled = true;
                rbKZ.Enabled = true;
                // With the default strType, the tree walk also reloads the layout through
                // InitLayoutDemo when it reaches the selected node.
                foreach (TreeNode itemNode in tvDepartment.Nodes)
                {
                    ErgodicTreeView(itemNode);
                }
            }
            else
            {
                pager.Visible = false;
                panel3.Visible = false; //卡片模式
                panWineshop.Visible = false; //列表模式
                panContacts.Visible = true; //联系人模式
                rbLB.Enabled = false;
                rbKZ.Enabled = false;


                foreach (TreeNode itemNode in tvDepartment.Nodes)
                {
                    // The "a" argument makes the walk only recolor nodes, because the contacts
                    // grid is loaded below instead.
                    ErgodicTreeView(itemNode, "a");
                }

                string where_Contacts = GetWhere_Contacts();
                //绑定数据到表格
                LoadData_Contacts(where_Contacts);
            }



        }

        /// <summary>
        /// Returns a fragment starting with " and" that is meant to be appended to an existing
        /// condition. Either placeholder text, English or Chinese, means no filter and gives an
        /// empty string. Quotes are escaped, but % and _ in the search text still act as LIKE
        /// wildcards.
        /// </summary>
        private string GetWhere_Contacts()
        {
            StringBuilder strWhere = new StringBuilder();

            //搜索框
            if (txtSearch.Text != "请输入查询条件" && txtSearch.Text != "Please enter query conditions")
            {
                string search = SqlEscape(txtSearch.Text);
                strWhere.AppendFormat(" and (ContactName like '%{0}%'", search);
                strWhere.AppendFormat(" OR CompanyName like '%{0}%'", search);
                strWhere.AppendFormat(" OR DepartmentName like '%{0}%'", search);
                strWhere.AppendFormat(" OR JobTitle like '%{0}%'", search);
                strWhere.AppendFormat(" OR OfficePhone like '%{0}%'", search);
                strWhere.AppendFormat(" OR MobilePhone like '%{0}%'", search);
                strWhere.AppendFormat(" OR Mail like '%{0}%'", search);
                strWhere.AppendFormat(" OR ReservedFile like '%{0}%')", search);
            }
            return strWhere.ToString();

        }

        /// <summary>
        /// 递归方式获取目录ID
        /// </summary>
        /// <param name="tn"></param>
        private void DiGui(TreeNode tn)
        {
            // Pre-order walk: each child's id is appended before its own children's ids.
            foreach (TreeNode itemNode in tn.Nodes)
            {
                strDepartmentID.AppendFormat("{0},", itemNode.Name);
                DiGui(itemNode);
            }
        }
        #endregion

        #region 拨打电话记录弹窗
        /// <summary>
        /// 拨打电话记录弹窗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the record form closes. A number picked there arrives
            // through eventCallNumber and lands in txtCall.
            FormRecordSearchNew formRecord = new FormRecordSearchNew();
            formRecord.eventCallNumber += new Action<string>(FormRecordSearchNew_eventCallNumber);
            formRecord.ShowDialog();

            foreach (TreeNode itemNode in tvDepartment.Nodes)
            {
                // A non-empty strType recolors the tree without reloading the layout.
                ErgodicTreeView(itemNode, "1");
            }
        }

        private void FormRecordSearchNew_eventCallNumber(string obj)
        {
            txtCall.Text = obj;
        }
        #endregion

        #region 运行时间计时器 gradientPanel1
        /// <summary>
        /// 运行时间计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // timecount counts ticks since start, and the label shows it formatted by GetTime.
            timecount++;
            if (FormLogin._Language == "English")
                tsslRunTime.Text = "Runing：" + CommMethod.GetTime(timecount);
            else
                tsslRunTime.Text = "软件已运行：" + CommMethod.GetTime(timecount);
        }


        #endregion

        #region 公用递归获取联系人
        /// <summary>
        /// 递归遍历部门节点并刷新选中状态
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="strType"></param>
        private void ErgodicTreeView(TreeNode tn, string strType = "")
        {
            // Every visited node gets the light background. The node whose name equals _treeNodeID
            // makes the current selection dark and, when strType is empty, reloads the layout.
            // With no selection, each root node reloads once (when strType is empty) and returns
            // without visiting its children.
            if (tn == null)
                return;
            else
            {
                tn.BackColor = Color.FromArgb(215, 227, 250);
                if (tn.Name == _treeNodeID.ToString() && tvDepartment.SelectedNode != null)
                {
                    if (strType.Length <= 0)
                        InitLayoutDemo(GetWhere());
                    tvDepartment.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                }
                else
                {
                    if (tvDepartment.SelectedNode == null)
                    {
                        if (strType.Length <= 0)
                            InitLayoutDemo(GetWhere());
                        return;
                    }
                }

                foreach (TreeNode itemNode in tn.Nodes)
                {
                    ErgodicTreeView(itemNode, strType);
                }
            }
        }
        #endregion

        #region 快捷方式3
        /// <summary>
        /// Only a right-click opens the shortcut editor. The panel's Tag gives the shortcut index,
        /// which is kept in _index, and the editor is shown modally.
        /// </summary>
        private void btnFast1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Panel pan = (Panel)sender;
                _index = Convert.ToInt32(pan.Tag);

                FormFastButton formFastButton = new FormFastButton(_index);
                formFastButton.FastEvent += new Action<string>(FormFastButton_FastEvent);
                formFastButton.ShowDialog();
            }
        }
        #endregion
    }
}
