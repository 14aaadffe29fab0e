/*
 * Handles text messages pushed by the call server over TCP and by an HTTP listener, and drives the
 * operator's desk phone by sending it key presses over HTTP. Work picks a message's kind by the
 * marker it contains, updates the shared listPhoneState entries through SetPhoneState, opens popup
 * forms on the UI thread through button1.Invoke, and has HandleCallStateAll redraw the call list;
 * other messages go to ReceiveEvent subscribers. Dialling, answering and hanging up all go through
 * CreateGetHttpResponse, one GET per key. Connection events swap the status strip icon, and
 * closing the form stops timers, the CTI session and the listener before killing processes named
 * like the application.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;
using GSControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using TapiInterface;
using TcpBaseClient;

namespace HotelManagement
{
    public partial class FormMainOperator : Form
    {
        /// <summary>
        /// Markers are tested with Contains in a fixed order, so a message goes only to the first
        /// branch whose marker it holds. UI work is marshalled through Invoke, which lets Work run
        /// off the UI thread. Any exception raised while handling a message is caught at the end
        /// and only its message text is logged, so the caller keeps running.
        /// </summary>
        private void Work(object obj)
        {
            try
            {
                string message = obj.ToString();
                LogWriter.Log.Error("client_ReceiveEvent：" + message);
                if (message.Contains("&Wake&"))
                {
                    // The message is kept in the _command field rather than a local, so the
                    // delegate below and Messages_Show both read the same wake text.
                    _command = message;
                    button1.Invoke((EventHandler)delegate
                    {
                        FormWakeFailure fw = new FormWakeFailure(_command.Replace("&Wake&", ""));
                        fw.Show();
                    });
                }
                else if (message.Contains("&Call&") || message.Contains("&Bye&"))
                {
                    // Both markers are stripped, so "&Call&8001" and "&Bye&8001" both give "8001".
                    string callNumber = message.Replace("&Call&", "").Replace("&Bye&", "");
                    // While the busy button offers to go idle the operator is busy: a queued call
                    // is only logged and dropped, but a hang-up still runs handup. The return also
                    // skips the call-list refresh at the end of this branch.
                    if (btnBusy.Text == "置闲" || btnBusy.Text == "Idle")
                    {
                        if (message.Contains("&Call&"))
                        {
                            LogWriter.Log.Error("接收到排队号码：" + callNumber + "；当前状态：置忙");
                        }
                        else if (message.Contains("&Bye&"))
                        {
                            LogWriter.Log.Error("接收到挂断消息：" + callNumber + "；当前状态：置忙");
                            handup(callNumber);
                        }
                        return;
                    }
                    if (message.Contains("&Call&"))
                    {
                        LogWriter.Log.Error("接收到排队号码：" + callNumber + "；当前状态：置闲");
                        // The caller is stored as a queued entry with an empty call id, which
                        // HandleCallStateAll later draws.
                        SetPhoneState(callNumber, "", "排队", "来电排队");
                        IntPtr foreground;
                        // GetForegroundWindow is a native call; if its DLL cannot be loaded, the
                        // handle of the active form of this application is used instead, or zero
                        // when none of its forms is active.
                        try { foreground = GetForegroundWindow(); } catch (DllNotFoundException) { foreground = Form.ActiveForm != null ? Form.ActiveForm.Handle : IntPtr.Zero; }
                        // The incoming-call popup opens only when the main form is not the
                        // foreground window.
                        if (foreground != this.Handle)
                        {
                            button1.Invoke((EventHandler)delegate
                                {
                                    FormPopupsIN fpi = new FormPopupsIN(callNumber);
                                    // The popup's show event calls FormPopupsIN_evFromShow, which
                                    // restores the main form and brings it to the front.
                                    fpi.evFromShow += new Action<string>(FormPopupsIN_evFromShow);
                                    fpi.Show();
                                });
                        }
                    }
                    else if (message.Contains("&Bye&"))
                    {
                        button1.Invoke((EventHandler)delegate
                            {
                                // During a transfer, a hang-up of the number stored in
                                // lblCallStates.Tag ends the transfer. With no extension in
                                // lblNowExt, the transfer is dropped: the label returns to idle
                                // and HangUp is sent with both numbers. Otherwise the held party
                                // is resumed with UnHold, using the configured extension, the
                                // outerid saved by &outerANSWERED& and the tagged number.
                                // canHungUp is then set so the CALLEND key below is skipped.
                                if (lblCallStates.Text.Contains("正在转接"))
                                {
                                    CommMethod.LogWriteFunc("日志", "this.lblCallStates.Tag:" + lblCallStates.Tag?.ToString(), "话机操作日志");
                                    string canHungUp = "";
                                    if (lblCallStates.Tag != null && lblCallStates.Tag.ToString() == callNumber)
                                    {
                                        if (lblNowExt.Text == "")
                                        {
                                            CommMethod.LogWriteFunc("日志", "挂断电话:正在转接（空）" + callNumber, "话机操作日志");
                                            lblCallStates.Text = "空闲中";
                                            lblCallStates.Tag = "";
                                            if (tcpBaseClient != null)
                                            {
                                                tcpBaseClient.Send("&&HangUp&&" + callNumber + "|" + lblCallNumber.Text + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            CommMethod.LogWriteFunc("日志", "挂断电话:正在转接（有值）" + callNumber, "话机操作日志");
                                            lblCallStates.Text = "通话中";
                                            string number = CommMethod.GetConfigValue("ExtensionNum");
                                            tcpBaseClient.Send("&&UnHold&&" + number + "|" + outerid + "|" + lblCallStates.Tag.ToString() + "\r\n");
                                            canHungUp = "1";
                                        }
                                    }
                                    // CALLEND is pressed on the phone only when the hung-up number
                                    // matches the number kept in lblNowExt.Tag and no UnHold was
                                    // sent above.
                                    if (lblNowExt.Tag.ToString() == callNumber && canHungUp.Length <= 0)
                                    {
                                        CommMethod.LogWriteFunc("日志", "挂断电话:" + callNumber, "话机操作日志");
                                        CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=CALLEND", PhoneUserName, PhonePassWord);
                                    }
                                }
                            });
                        // Invoke is synchronous, so handup runs only after the transfer handling
                        // above has finished on the UI thread.
                        handup(callNumber);
                    }
                    // The call list is redrawn on the UI thread after either a queued call or a
                    // hang-up.
                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);
                }
                else if (message.Contains("&MissedBye&"))
                {
                    string number = message.Replace("&MissedBye&", "");
                    // Only an entry marked as a missed call is removed, so a queued or waiting
                    // entry for the same number stays in the list.
                    PhoneStateModel phone = listPhoneState.Find(p => p.moduleState == "未接来电" && p.num == number);
                    if (phone != null)
                    {
                        listPhoneState.Remove(phone);
                    }
                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);
                }
                else if (message.Contains("&EMissed&"))
                {
                    string number = message.Replace("&EMissed&", "");
                    // The missed time is stored as a 24-hour clock string, for example "14:05:09".
                    SetPhoneState(number, "", "未接", "未接来电", DateTime.Now.ToString("HH:mm:ss"));
                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);
                }
                else if (message.Contains("&outerANSWERED&"))
                {
                    // Answer events are ignored while the operator is busy.
                    if (btnBusy.Text == "置闲" || btnBusy.Text == "Idle")
                    {
                        return;
                    }
                    if (lblCallStates.Text.Contains("正在转接"))
                    {
                        // outerid is saved only while a transfer is in progress; the transfer
                        // hang-up branch above later sends it in UnHold.
                        outerid = message.Replace("&outerANSWERED&", "");
                    }
                    // _isConferenceSuccess acts as a one-shot flag: the next answered event sends
                    // Conference once and clears it.
                    if (_isConferenceSuccess)
                    {
                        string number = CommMethod.GetConfigValue("ExtensionNum");
                        tcpBaseClient.Send("&&Conference&&" + number + "\r\n");
                        _isConferenceSuccess = false;
                    }
                }
                else if (message.Contains("&visitorRING&"))
                {
                    // Ringing events are ignored while busy; otherwise the visitor id is kept in
                    // visitorid.
                    if (btnBusy.Text == "置闲" || btnBusy.Text == "Idle")
                    {
                        return;
                    }
                    visitorid = message.Replace("&visitorRING&", "");
                }
                else if (message.Contains("&WakeRecord&"))
                {
                    // Wake records are printed only when the _Printing setting holds the exact
                    // string "true" and a printer name is set.
                    if (_Printing == "true")
                    {
                        // The failure word is replaced and commas become three spaces, so
                        // "801,07:00,失败" is sent to the printer as " 801   07:00   failure \r\n".
                        message = message.Replace("&WakeRecord&", "").Replace("失败", "failure");
                        if (!string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(_PrintName))
                        {
                            RawPrinterHelper.SendStringToPrinter(_PrintName, " " + message.Replace(",", "   ") + " \r\n", "A4");
                        }
                    }
                }
                else if (message.Contains("&WaitCall&"))
                {
                    // The payload is "number,callid"; "&WaitCall&8001,123" stores 8001 as waiting
                    // with call id 123, and the Find below then flags the entry SetPhoneState just
                    // stored with isCallWait.
                    string[] arrayStr = message.Replace("&WaitCall&", "").Split(',');
                    SetPhoneState(arrayStr[0], arrayStr[1], "等待", "待通话");
                    PhoneStateModel phone = listPhoneState.Find(p => p.num == arrayStr[0]);
                    if (phone != null)
                    {
                        phone.isCallWait = true;
                    }
                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);
                }
                else if (message.Contains("&FZPWarning&"))
                {
                    // The payload is comma separated; the English form takes only the first field,
                    // while the Chinese form takes three fields and is labelled as an outside
                    // line, where the FSR branch below uses the internal line label.
                    string[] arrayStr = message.Replace("&FZPWarning&", "").Split(',');
                    if (FormLogin._Language == "English")
                    {
                        button1.Invoke((EventHandler)delegate
                           {
                               FormAntiHarassE fah = new FormAntiHarassE(arrayStr[0]);
                               fah.Show();
                           });
                    }
                    else
                    {
                        button1.Invoke((EventHandler)delegate
                           {
                               FormAntiHarass fah = new FormAntiHarass(arrayStr[0], arrayStr[1], arrayStr[2], "外线");
                               fah.Show();
                           });
                    }
                }
                else if (message.Contains("&FSRWarning&"))
                {
                    string[] arrayStr = message.Replace("&FSRWarning&", "").Split(',');
                    if (FormLogin._Language == "English")
                    {
                        button1.Invoke((EventHandler)delegate
                        {
                            FormAntiHarassE fah = new FormAntiHarassE(arrayStr[0]);
                            fah.Show();
                        });
                    }
                    else
                    {
                        button1.Invoke((EventHandler)delegate
                        {
                            FormAntiHarass fah = new FormAntiHarass(arrayStr[0], arrayStr[1], arrayStr[2],"内线");
                            fah.Show();
                        });
                    }
                }
                else
                {
                    // Messages with no known marker go to ReceiveEvent subscribers; with none
                    // attached they are dropped.
                    if (ReceiveEvent != null)
                    {
                        ReceiveEvent(message);
                    }
                }
            }
            catch (Exception e)
            {
                LogWriter.Log.Error("client_ReceiveEvent：" + e.Message);
            }
        }

        private bool CheckFormIsOpen(string asFormName)
        {
            // The result is whether the main form itself has focus.
            bool fb_Result = this.Focused;
            return fb_Result;
        }

        /// <summary>
        /// 状态保存
        /// </summary>
        /// <param name="num"></param>
        /// <param name="callid"></param>
        /// <param name="state"></param>
        /// <param name="moduleState"></param>
        /// <param name="missedTime"></param>
        private void SetPhoneState(string num, string callid, string state, string moduleState, string missedTime = "")
        {
            // The list is locked while it is searched and changed. The method upserts by number,
            // so it never adds a second entry for a number already present. An update overwrites
            // all five fields, so a call without missedTime clears an earlier missed time, while
            // other fields such as isCallWait keep their values.
            lock (listPhoneState)
            {
                PhoneStateModel phone = listPhoneState.Find(p => p.num == num);
                if (phone != null)
                {
                    phone.num = num;
                    phone.call_id = callid;
                    phone.state = state;
                    phone.moduleState = moduleState;
                    phone.missedTime = missedTime;
                }
                else
                {
                    phone = new PhoneStateModel();
                    phone.num = num;
                    phone.call_id = callid;
                    phone.state = state;
                    phone.moduleState = moduleState;
                    phone.missedTime = missedTime;
                    listPhoneState.Add(phone);
                }
            }
        }

        private void DeletePhoneState(string num)
        {
            // Only the first entry for the number that is not marked as a missed call is removed,
            // so missed-call records survive.
            PhoneStateModel phone = listPhoneState.Find(p => p.num == num && p.moduleState != "未接来电");
            if (phone != null)
            {
                listPhoneState.Remove(phone);
            }
        }

        void FormPopupsIN_evFromShow(string obj)
        {
            try
            {
                // A minimized main form is shown again through ShowWindow before
                // SetForegroundWindow brings it to the front. If the native DLL cannot be loaded,
                // WinForms state and Activate are used instead.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    ShowWindow(this.Handle,9);
                }
                SetForegroundWindow(this.Handle);
            }
            catch (DllNotFoundException)
            {
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
        }

        void HangupPhone(string number)
        {
            // CALLEND is sent only when some entry is in the established-call state; the dial box
            // is cleared and focused either way.
            PhoneStateModel phone = listPhoneState.Find(p => p.state == "已建立通话");
            if (phone != null)
            {
                CommMethod.LogWriteFunc("日志", "挂断分机:" + phone.num, "话机操作日志");
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=CALLEND", PhoneUserName, PhonePassWord);
            }
            txtCall.Focus();
            txtCall.Text = "";
        }

        void OutCallNumber(string num)
        {
            // Each character becomes its own key request, so "801" sends key=8, key=0 and key=1;
            // unlike CallNum, no OK key follows.
            char[] keyChar = num.ToCharArray();
            foreach (char key in keyChar)
            {
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + key.ToString(), PhoneUserName, PhonePassWord);
            }
        }

        private void Messages_Show()
        {
            // The wake text saved by Work is shown in a modal popup with its marker removed.
            FormPopups popup = new FormPopups(_command.Replace("&Wake&", ""));
            popup.ShowDialog();
        }
        private void client_exceptionEvent(Exception ex)
        {
            LogWriter.Log.Error("TCP Client出现异常");
            LogWriter.Log.Error(ex.Message);
            LogWriter.Log.Error(ex, new System.Diagnostics.StackTrace(ex));
            // Subscribers receive "discon" just as on a disconnect, so a socket exception is
            // handled downstream like a lost connection.
            if (ReceiveEvent != null)
            {
                ReceiveEvent("discon");
            }
            // The status strip is laid out by the UI thread, so it is changed there while the form lives.
            if (IsHandleCreated)
            {
                this.Invoke((EventHandler)delegate
                {
                    tsslServerState.ToolTipText = "异常";
                    tsslServerState.Image = Properties.Resources.业务预警;
                });
            }
        }
        private void client_ConnectEvent(string command)
        {
            //连接成功时发送分机号，服务器接收后根据分机号匹配用户
            if (tcpBaseClient != null)
            {
                // The extension is sent before the status icon is updated.
                tcpBaseClient.Send("&&ExtensionNum&&" + CommMethod.GetConfigValue("ExtensionNum") + "\r\n");
            }
            LogWriter.Log.Error("TCP Client连接正常:" + command);
            if (IsHandleCreated)
            {
                this.Invoke((EventHandler)delegate
                {
                    tsslServerState.ToolTipText = "正常";
                    // The icon is reloaded from the form's own resources, which restores the image
                    // the designer set for the normal state.
                    System.ComponentModel.ComponentResourceManager resources = new
                    System.ComponentModel.ComponentResourceManager(typeof(FormMainOperator));
                    tsslServerState.Image = ((System.Drawing.Image)(resources.GetObject("tsslServerState.Image")));
                });
            }
        }
        private void client_DisconnectEvent(string command)
        {
            LogWriter.Log.Error("TCP Client断开连接:" + command);
            if (ReceiveEvent != null)
            {
                ReceiveEvent("discon");
            }
            // The status strip is laid out by the UI thread, so it is changed there while the form lives.
            if (IsHandleCreated)
            {
                this.Invoke((EventHandler)delegate
                {
                    tsslServerState.ToolTipText = "异常";
                    tsslServerState.Image = Properties.Resources.业务预警;
                });
            }
        }
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //退出确认 
            DialogResult dialogResult = MessageClass.Confrim("是否确认退出", "提示", MessageBoxIcon.Question);
            // Closing goes ahead only after both the confirm box and the exit dialog are accepted;
            // refusing either sets Cancel and the form stays open.
            if (dialogResult == DialogResult.Yes)
            {
                FormExitConfrim exitEx = new FormExitConfrim(FormLogin.LoginName);
                if (exitEx.ShowDialog() == DialogResult.OK)
                {
                    if (myThread != null)
                    {
                        // The worker thread, both timers, the CTI session and the HTTP listener
                        // are stopped before any process is killed.
                        myThread.Abort();
                        myThread = null;
                    }
                    if (timer1 != null)
                    {
                        timer1.Dispose();
                    }
                    if (timerCallTime != null)
                    {
                        timerCallTime.Dispose();
                    }
                    if (_CTISDK != null)
                    {
                        _CTISDK.CTIClose();
                    }
                    if (httpListernerUrl != null)
                    {
                        httpListernerUrl.Dispose();
                    }
                    // Every process whose name contains "hotelmanagement" in any letter case is
                    // killed, including this one. Exceptions from processes that have already
                    // exited or cannot be accessed are ignored, and the loop moves on.
                    Process[] ps = Process.GetProcesses();
                    foreach (Process p in ps)
                    {
                        try
                        {
                            if (p.ProcessName.ToLower().Contains("hotelmanagement"))
                            {
                                p.Kill();
                            }
                        }
                        catch (InvalidOperationException) { }
                        catch (System.ComponentModel.Win32Exception) { }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        //用于从后台刷新总机的话机状态
        public void SoftStateChange(string stateName)
        {
            // Goes through CallmsgEvent to WorkPhone, the same path that server_ReceiveEvent uses
            // for listener messages.
            CallmsgEvent(stateName);
        }

        public void CallmsgEvent(string str)
        {
            WorkPhone(str);
        }

        private void dgvExtension_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string colName = dgvExtension.Columns[e.ColumnIndex].Name;
            if (colName == "RowNum")
            {
                // Row numbers run across pages: on page 3 with a page size of 20, the fourth row
                // (index 3) shows 3 + 1 + 40 = 44.
                e.Value = e.RowIndex + 1 + (pager.NowPageCount - 1) * pager.PageSize;

            }
            else if (colName == "DND")
            {
                // A value of "0" shows as off and any other value as on, in the language chosen at
                // login.
                e.Value = e.Value.ToString() == "0" ? FormLogin._Language == "English" ? "Off" : "关" : FormLogin._Language == "English" ? "On" : "开";
            }
            else if (colName == "WakeDateS")
            {
                // The WakeDateS column shows only whether the row's WakeDate cell holds a
                // non-empty value, not the date itself.
                if (dgvExtension.Rows[e.RowIndex].Cells["WakeDate"].Value != null && !string.IsNullOrEmpty(dgvExtension.Rows[e.RowIndex].Cells["WakeDate"].Value.ToString()))
                {
                    e.Value = FormLogin._Language == "English" ? "Set up" : "已设置";
                }
                else
                {
                    e.Value = "";
                }
            }
        }

        private void btnWakeRecord_Click(object sender, EventArgs e)
        {
            FormMainWakeRecord fmwr = new FormMainWakeRecord();
            fmwr.ShowDialog();
            // After the dialog closes, each top-level node of the department tree is passed to
            // ErgodicTreeView.
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
        }

        private void btnUpdateGrade_Click(object sender, EventArgs e)
        {
            // The return is taken only when GetFJHM("true") returns false while rbLB is checked;
            // otherwise the dialog opens.
            if (!GetFJHM("true") && rbLB.Checked)
            {
                return;
            }
            FormMainUpdateGrade fmug = new FormMainUpdateGrade(this);
            fmug.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            if (fmug.ShowDialog() == DialogResult.OK)
            {

            }
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "");
            }
        }

        private void btnBlacklist_Click(object sender, EventArgs e)
        {
            FormBlacklist fb = new FormBlacklist();
            fb.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            fb.ShowDialog();
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Toggles the panbohao panel and then walks the department tree as the other buttons
            // do.
            if (!panbohao.Visible)
            {
                panbohao.Visible = true;
            }
            else
            {
                panbohao.Visible = false;
            }
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
        }
        private void button10_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Shared by the keypad buttons: each appends its Tag text, and a button with no Tag
            // appends nothing.
            txtCall.Text += btn.Tag?.ToString();
        }

        private void btnGY_Click(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                FormAboutE f = new FormAboutE();
                f.ShowDialog();
            }
            else
            {
                FormAbout f = new FormAbout();
                f.ShowDialog();
            }
        }

        /// <summary>
        /// 拨号
        /// </summary>
        private void CallNum()
        {
            if (txtCall.Text.Trim().Length > 0)
            {
                // When a call is on hold, F3 is pressed before dialling. Every character of the
                // trimmed text, commas included, is then sent as its own key, followed by OK.
                PhoneStateModel phone = listPhoneState.Find(p => p.state == "保持");
                if (phone != null)
                {
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=F3", PhoneUserName, PhonePassWord);
                }
                string PhoneNum = txtCall.Text.Trim();//电话号码
                char[] keyChar = PhoneNum.ToCharArray();
                foreach (char key in keyChar)
                {
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + key.ToString(), PhoneUserName, PhonePassWord);
                }
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=OK", PhoneUserName, PhonePassWord);
            }
        }


        private void SetNum()
        {
            // Simply forwards to Set_txtCall.
            Set_txtCall();
        }

        /// <summary>
        /// 处理主机的号码
        /// </summary>
        private void Set_txtCall()
        {
            if (txtCall.Text.Trim().Length > 0)
            {
                // Numbers listed in the ServiceNumber setting are never prefixed.
                string serviceNumber = appConfigManager.GetModel("ServiceNumber");
                List<string> list = new List<string>();
                foreach (string number in serviceNumber.Split(','))
                {
                    list.Add(number);
                }
                // A text that already holds a comma was prefixed before, so the raw number kept in
                // Tag is restored first and the prefixes are not stacked.
                if (txtCall.Text.Contains(",") && txtCall.Tag != null)
                {
                    txtCall.Text = txtCall.Tag.ToString();
                }
                txtCall.Tag = txtCall.Text.Trim();
                string phone = txtCall.Text;
                if (!list.Contains(phone))
                {
                    // An 11-digit number starting with "1" gets "0" when its area lookup does not
                    // match the local area name, then the outside-line prefix. Other numbers of
                    // seven or more digits get only the outside-line prefix. With _CallOutNum "9"
                    // and _AttendantPrefix "7", a non-local "13800000000" becomes
                    // "7,9013800000000".
                    if (phone.Substring(0, 1) == "1" && phone.Length == 11)
                    {
                        Mobilarea ma = mobilareaManager.GetModelByCallNum(phone);
                        if (ma != null && !ma.AreaName.Contains(_LocalAreaName))
                        {
                            phone = "0" + phone;
                        }
                        phone = _CallOutNum + phone;
                    }
                    else if (phone.Length >= 7)
                    {
                        phone = _CallOutNum + phone;
                    }
                    // The attendant prefix and comma are added only when the box did not already
                    // hold a comma; with no attendant prefix the number stands alone.
                    if (!txtCall.Text.Contains(","))
                    {
                        string pre = "";
                        if (_AttendantPrefix.Length > 0)
                        {
                            pre = _AttendantPrefix + ",";
                        }
                        phone = pre + phone;
                        txtCall.Text = phone;
                    }
                }
            }
        }

        public static void CreateGetHttpResponse(string url, string phoneUName, string phoneUPwd)
        {
            // An empty url throws before the try block, so only that case reaches the caller;
            // every other failure is logged and swallowed.
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentNullException("url");
            }
            try
            {
                CredentialCache mycache = new CredentialCache();
                mycache.Add(new Uri(url), "Basic", new NetworkCredential(phoneUName, phoneUPwd));
                // The Basic header is built by hand from the ASCII bytes of "user:password"
                // encoded in Base64, so it is sent on the first request.
                string authorization = string.Format("{0}:{1}", phoneUName, phoneUPwd);
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(authorization)));
                request.Method = "GET";
                request.ContentType = "text/html;charset=UTF-8";
                request.UserAgent = @"Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                // The call blocks until the phone answers or the request fails. The body is read
                // and thrown away, since only the key press matters.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream myResponseStream = response.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
                string retString = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                myResponseStream.Close();
            }
            catch (Exception ex)
            {
                LogWriter.Log.Error("请求话机报错：" + ex.Message);
            }
        }

        private void AnswerPhone()
        {
            // ENTER is sent only when some entry is in the incoming state; the dial box is cleared
            // and focused either way.
            PhoneStateModel phone = listPhoneState.Find(p => p.state == "呼入");
            if (phone != null)
            {
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=ENTER", PhoneUserName, PhonePassWord);
            }
            txtCall.Focus();
            txtCall.Text = "";
        }

        private string getName(string ext)
        {
            if (ext.Length > 0)
            {
                //处理外线入侵号码，去掉前缀：0，2，00
                if (ext.Length >= 7 && !string.IsNullOrEmpty(_CallOutNum))
                {
                    // The outside-line prefix is removed when a number of seven or more digits
                    // starts with it. If more than 11 digits remain and the last 11 start with
                    // "1", one leading character is dropped. With _CallOutNum "9", "9013812345678"
                    // becomes "013812345678" and then "13812345678".
                    if (ext.Substring(0, _CallOutNum.Length) == _CallOutNum)//判断前缀是否一样
                    {
                        ext = ext.Substring(_CallOutNum.Length);
                    }
                    //办公室多路由的情况
                    if (ext.Length > 11)
                    {
                        if (ext.Substring(ext.Length - 11).Substring(0, 1) == "1")
                        {
                            ext = ext.Substring(1);
                        }
                    }
                }
                string number = "";
                // Single quotes are doubled so the number stays inside the quoted literal of both
                // filter strings.
                string safeExt = ext.Replace("'", "''");
                // A contact matched by mobile or office phone wins; otherwise the first employee
                // with that extension is used, and "" is returned when neither is found.
                ContactsList contacts = contactsListManager.GetModel(string.Format("MobilePhone='{0}' or OfficePhone='{0}' ", safeExt));
                if (contacts != null)
                {
                    number = contacts.ContactName;
                }
                else
                {
                    List<Employee> listE = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", safeExt));
                    if (listE != null && listE.Count > 0)
                    {
                        number = listE[0].EmployeeName;
                    }
                }
                return number;
            }
            else
            {
                return "";
            }
        }


        private void server_ReceiveEvent(string receive)
        {
            // A null message is ignored; any other text goes to WorkPhone through CallmsgEvent.
            if (receive != null)
            {
                CallmsgEvent(receive);
            }
        }

        private void server_ExceptionEvent(Exception obj)
        {
            // Listener failures are only logged; nothing is shown to the operator.
            LogWriter.Log.Error("Http Listener通讯异常:" + obj.Message);
        }


        private void server_ConnectEvent(string str)
        {
            LogWriter.Log.Error(str);
        }
    }
}
