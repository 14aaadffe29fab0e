/*
 * Handles the call-control buttons of the main office form: consult transfer, retrieve, hold and
 * restore, conference, multi-party meetings, barge-in and forced disconnect, and the dialogs for
 * phone settings and hotkeys. A number typed in txtCall or picked from a grid becomes a dial
 * string with the outside-line prefix. That string goes out in one of three ways: as a
 * "&&ConnectExt&&" or "&&UnHold&&" command over tcpBaseClient, as a key request over HTTP to the
 * desk phone at ipaddress, or as a call on _HUAWEIUCeSDK. The shared field listExt is filled by
 * the UI handlers and then read and cleared by worker threads, which update controls through
 * Invoke. Call records matched by call id get each operation appended to their Operating field.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;
using HotelManagement.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace HotelManagement
{
    public partial class FormMainOffice : Form
    {
        //线程
        private void ThreadProc()
        {
            // Runs off the UI thread. Only the one-second pause happens there; everything after
            // it, including reading txtCall, runs inside Invoke on the UI thread.
            Thread.Sleep(1000);
            this.Invoke(new Action(() =>
            {
            if (txtCall.Text.Trim().Length > 0)
            {
                
                // The transfer needs an entry whose module state is "当前通话" and whose state is
                // "已建立通话". Without one, no command is sent, but the text box is still cleared at
                // the end.
                PhoneStateModel phoneState = listPhoneState.Find(p => { return p.moduleState == "当前通话" && p.state == "已建立通话"; });
                if (phoneState != null)
                {
                    if (tcpBaseClient != null)
                    {
                        string lineName = CommMethod.GetConfigValue("ExtensionNum");
                        // Command layout: "&&ConnectExt&&" + configured extension + "|" + typed
                        // number + "|" + current extension + CRLF. lblNowExt.Tag must be set here,
                        // because ToString is called on it directly.
                        tcpBaseClient.Send("&&ConnectExt&&" + lineName + "|" + txtCall.Text + "|" + lblNowExt.Tag.ToString() + "\r\n");

                        // lblCallStates.Tag keeps the transfer target. btnRetrieve_Click acts only
                        // while this label contains "正在转接", and it sends that Tag as the number to
                        // take back.
                        lblCallStates.Text = "正在转接:" + txtCall.Tag.ToString() + "(" + GetCallName() + ")";
                        lblCallStates.Tag = txtCall.Text;

                        CommMethod.LogWriteFunc("日志", "咨询转：" + txtCall.Text.Trim(), "按键操作日志");

                        try
                        {
                            // Call records are touched only when the phone state carries a call
                            // id. The query sorts by ID descending, so list[0] is the newest
                            // record, and the id is quote-escaped before it goes into the filter.
                            if (!string.IsNullOrEmpty(phoneState.call_id))
                            {
                                var list = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", EscapeSqlLiteral(phoneState.call_id)));
                                if (list.Count > 0)
                                {
                                    OperatorCallRecord o = list[0];
                                    // Operating keeps a "/"-joined trail of actions. An empty
                                    // value becomes "咨询转"; "取回" becomes "取回/咨询转".
                                    if (string.IsNullOrEmpty(o.Operating))
                                    {
                                        o.Operating = "咨询转";
                                    }
                                    else
                                    {
                                        o.Operating = o.Operating + "/" + "咨询转";
                                    }
                                    string err = "";
                                    operatorCallRecordManager.Update(o, out err);

                                    // Each consult transfer adds one traffic row for the logged-in
                                    // operator, with ConsultationCount 1 and the current time as
                                    // text in ReservedFile, for example "2000-01-02 03:04:05".
                                    OperatorTraffic model = new OperatorTraffic();

                                    model.JobNum = FormLogin.LoginName;
                                    model.TrueName = FormLogin.TrueName;
                                    model.ConsultationCount = 1;
                                    model.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                    operatorTrafficManager.Add(model, out err);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The command has already been sent by now, so a failure in the
                            // lookup, update or insert is only logged with its message and the UI
                            // carries on.
                            LogWriter.Log.Error("修改咨询转operatorCallRecord出错：" + ex.Message);
                        }
                    }
                }
            }
            // These controls are touched on the UI thread through Invoke.
            txtCall.Focus();
            // The input is cleared whether or not a transfer was sent.
            txtCall.Text = "";
            }));
        }


        //SQL字符串常量中的单引号转义
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
            // ab'c becomes ab''c. Null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        //获取当前分机的状态
        private string GetCurrentCallState(string number)
        {
            // _FastButton is split on '‖' into quick-button entries. The check runs only when
            // there are exactly 16 entries and a non-empty number; anything else falls through to
            // idle.
            string[] btns = _FastButton.Split('‖');

            if (btns.Length == 16 && number.Length > 0)
            {
                Panel pnl;
                for (int i = 0; i < btns.Length; i++)
                {
                    // Entry i belongs to the panel GetPanel returns for the same index. Only
                    // entries containing a comma are checked, and their second comma field is
                    // compared with the number.
                    pnl = GetPanel(i);
                    if (btns[i].Contains(","))
                    {
                        if (btns[i].Split(',')[1] == number)
                        {
                            // A pink panel background is the only thing this method treats as a
                            // live call.
                            if (pnl.BackColor == Color.Pink)
                            {
                                return "通话中";
                            }
                        }
                    }
                }
            }
            // Returned for every case that did not match a pink panel, including a wrong entry
            // count or an empty number.
            return "空闲";
        }

        //取回
        private void btnRetrieve_Click(object sender, EventArgs e)
        {
            CommMethod.LogWriteFunc("日志", "点击取回", "按键操作日志");
            // In conference mode the button does nothing, apart from the log line above, while the
            // current extension is the dispatcher number. The same guard opens the hold, restore
            // and conference handlers.
            if (_isConference == "true")
            {
                if (lblNowExt.Tag != null && lblNowExt.Tag.ToString() == _DispatcherNum)
                {
                    return;
                }
            }

            // Retrieve applies only while a transfer is pending: ThreadProc set the label to
            // "正在转接..." and stored the target number in its Tag.
            if (tcpBaseClient != null && listPhoneState.Count > 0 && lblCallStates.Text.Contains("正在转接") && lblCallStates.Tag != null)
            {
                string lineName = CommMethod.GetConfigValue("ExtensionNum");
                // Layout: "&&UnHold&&" + configured extension + "|" + outerid + "|" + transfer
                // target + CRLF.
                tcpBaseClient.Send("&&UnHold&&" + lineName + "|" + outerid + "|" + lblCallStates.Tag.ToString() + "\r\n");
                // The label goes back to the in-call text in the UI language, which ends the
                // pending-transfer state that the check above relies on.
                if (FormLogin._Language == "English")
                {
                    lblCallStates.Text = "calling";
                }
                else
                {
                    lblCallStates.Text = "通话中";
                }
                CommMethod.LogWriteFunc("日志", "取回：" + lblCallStates.Tag.ToString(), "按键操作日志");

                if (lblNowExt.Tag != null)
                {
                    // Unlike ThreadProc, this matches by the current extension number, not by
                    // module state, and still requires an established call.
                    PhoneStateModel phoneState = listPhoneState.Find(p => { return p.num == lblNowExt.Tag.ToString() && p.state == "已建立通话"; });
                    if (phoneState != null)
                    {

                        try
                        {
                            if (!string.IsNullOrEmpty(phoneState.call_id))
                            {
                                var list = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", EscapeSqlLiteral(phoneState.call_id)));
                                if (list.Count > 0)
                                {
                                    OperatorCallRecord o = list[0];
                                    // Appends "取回" to the same "/"-joined trail that consult
                                    // transfer uses.
                                    if (string.IsNullOrEmpty(o.Operating))
                                    {
                                        o.Operating = "取回";
                                    }
                                    else
                                    {
                                        o.Operating = o.Operating + "/" + "取回";
                                    }
                                    string err = "";
                                    operatorCallRecordManager.Update(o, out err);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriter.Log.Error("修改取回operatorCallRecord出错：" + ex.Message);
                        }

                        // Logged only when an established call for the current extension was
                        // found.
                        CommMethod.LogWriteFunc("日志", "取回：" + phoneState.num, "按键操作日志");
                    }
                }
            }
            txtCall.Focus();
        }

        //保持
        private void btnHold_Click(object sender, EventArgs e)
        {
            CommMethod.LogWriteFunc("日志", "点击保持", "按键操作日志");
            if (_isConference == "true")
            {
                if (lblNowExt.Tag != null && lblNowExt.Tag.ToString() == _DispatcherNum)
                {
                    return;
                }
            }

            if (lblNowExt.Tag != null)
            {
                // Takes the first entry for the current extension that is not already held, so a
                // held call is never sent HOLD again.
                PhoneStateModel phoneState = listPhoneState.Find(p => { return p.num == lblNowExt.Tag.ToString() && p.state != "保持"; });
                if (phoneState != null)
                {
                    CommMethod.LogWriteFunc("日志", "保持：" + phoneState.num, "按键操作日志");
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=HOLD:" + phoneState.call_id, PhoneUserName, PhonePassWord);
                }
                // Focus returns to txtCall only when a current extension is set.
                txtCall.Focus();
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            CommMethod.LogWriteFunc("日志", "点击恢复", "按键操作日志");
            if (_isConference == "true")
            {
                if (lblNowExt.Tag != null && lblNowExt.Tag.ToString() == _DispatcherNum)
                {
                    return;
                }
            }

            if (lblNowExt.Tag != null)
            {
                // Mirror of hold: only an entry in the "保持" state qualifies, and the key sent is
                // UNHOLD with its call id.
                PhoneStateModel phoneState = listPhoneState.Find(p => { return p.num == lblNowExt.Tag.ToString() && p.state == "保持"; });
                if (phoneState != null)
                {
                    CommMethod.LogWriteFunc("日志", "恢复：" + phoneState.num, "按键操作日志");
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=UNHOLD:" + phoneState.call_id, PhoneUserName, PhonePassWord);
                }
                txtCall.Focus();
            }
        }


        private void btnConference_Click(object sender, EventArgs e)
        {
            CommMethod.LogWriteFunc("日志", "点击会议", "按键操作日志");
            if (_isConference == "true")
            {
                if (lblNowExt.Tag != null && lblNowExt.Tag.ToString() == _DispatcherNum)
                {
                    return;
                }
            }

            // For this configured PBX brand, the conference is dropped when the typed number
            // matches a quick-button panel shown as busy by GetCurrentCallState.
            if (_TFJPBXBrand == "迅时")
            {
                if (GetCurrentCallState(txtCall.Text.Trim()) == "通话中")
                {
                    return;
                }
            }

            SetNum();

            // The command needs a TCP client, a tag on txtCall and a current extension; otherwise
            // nothing is sent and only the input is cleared.
            if (tcpBaseClient != null && txtCall.Tag != null && lblNowExt.Tag != null)
            {
                // The flag is set as soon as the command is sent, before any reply.
                _isConferenceSuccess = true;
                string lineName = CommMethod.GetConfigValue("ExtensionNum");
                tcpBaseClient.Send("&&ConnectExt&&" + lineName + "|" + txtCall.Text + "|" + lblNowExt.Tag.ToString() + "\r\n");
                // A background thread, so the three-second wait in ThreadConference never keeps
                // the process alive at exit.
                Thread t = new Thread(ThreadConference);
                t.IsBackground = true;
                t.Start();

                CommMethod.LogWriteFunc("日志", "会议：" + txtCall.Text, "按键操作日志");
            }

            txtCall.Focus();
            // Cleared only after the command and the log line above have read the typed number.
            txtCall.Text = "";
        }

        private void ThreadConference()
        {
            // After three seconds the label is set to "in meeting" whether or not the conference
            // formed. It is written on the UI thread through Invoke.
            Thread.Sleep(3000);
            this.Invoke(new Action(() =>
            {
            if (FormLogin._Language == "English")
            {
                lblCallStates.Text = "in meeting";
            }
            else
            {
                lblCallStates.Text = "会议中";
            }
            }));
        }

        //点击会议按钮
        private void btnConferenceM_Click(object sender, EventArgs e)
        {
            // One handler serves all meeting buttons; the branch is picked by the clicked button's
            // Name.
            Button btn = (Button)sender;
            // Every meeting action needs the SDK object; without it only the failure message is
            // shown.
            if (_HUAWEIUCeSDK != null)
            {
                if (btn.Name == "btnMeeting_M")//开启会议
                {
                    CommMethod.LogWriteFunc("日志", "点击多人会议", "按键操作日志");
                    // Members come from the selected contact cells first. Only if none qualify is
                    // the typed number used, after Set_Call has added the outside-line prefix.
                    GetSelectedExt();
                    if (!(listExt.Count > 0))
                    {
                        string call = Set_Call();
                        if (call.Length > 0)
                        {
                            if (!listExt.Contains(call))
                            {
                                listExt.Add(call);
                            }
                        }
                    }
                    if (listExt.Count > 0)
                    {
                        // Row selection is cleared before the worker starts, so the next action
                        // starts from an empty selection.
                        foreach (DataGridViewRow row in dgvContacts.Rows)//取消选中
                        {
                            row.Selected = false;
                        }

                        txtCall.Text = "";

                        string tmpStr = string.Join(",", listExt);
                        CommMethod.LogWriteFunc("日志", "会议操作：" + tmpStr, "按键操作日志");

                        // ThreadMethodC reads listExt on its own thread and clears it when done,
                        // so listExt must be fully built before Start.
                        Thread t = new Thread(ThreadMethodC);
                        t.Start();
                    }
                    else
                    {
                        MessageClass.ShowMessages("当前没有选择要参会的人员");
                    }
                }
                else if (btn.Name == "btnMeeting_Plus")//点击加成员
                {
                    CommMethod.LogWriteFunc("日志", "点击加成员", "按键操作日志");
                    // Goes through ClickPlus, which does nothing unless the selected tree node id
                    // contains "M".
                    ClickPlus(null, null);
                }
                else if (btn.Name == "btnMeeting_Re")//重新添加
                {
                    CommMethod.LogWriteFunc("日志", "点击重新添加", "按键操作日志");
                    // Rebuilds listExt from the member buttons currently highlighted in SkyBlue.
                    loadMeetings();
                    if (listExt.Count > 0)
                    {
                        Thread t = new Thread(ThreadMethodPlus);
                        t.Start();
                    }
                    else
                    {
                        MessageClass.ShowMessages("当前没有选择要添加的成员");
                    }
                }
                else if (btn.Name == "btnMeeting_Cut")//减成员
                {
                    CommMethod.LogWriteFunc("日志", "点击减成员", "按键操作日志");
                    // SkyBlue marks a selected member button; removal works on exactly one, so two
                    // or more selected is rejected.
                    if (_ButtonsMeeting.FindAll(b => { return b.BackColor == Color.SkyBlue; }).Count > 1)
                    {
                        MessageClass.ShowMessages("删除成员只能选择一个成员");
                        return;
                    }
                    // The selected button must also show "会议中"; its Name is the member number
                    // passed to the SDK.
                    Button selected = _ButtonsMeeting.Find(b => { return b.BackColor == Color.SkyBlue && b.Text.Contains("会议中"); });
                    if (selected != null)
                    {
                        ParameterizedThreadStart threadStart = new ParameterizedThreadStart(ThreadMethodCut);
                        Thread t = new Thread(threadStart);
                        t.IsBackground = true;
                        // The button is handed to the worker as its start argument.
                        t.Start(selected);
                        return;
                    }
                    else
                    {
                        MessageClass.ShowMessages("当前没有选择会议中的成员");
                    }
                }
                else if (btn.Name == "btnMeeting_Silence")//静音
                {
                    CommMethod.LogWriteFunc("日志", "点击静音", "按键操作日志");
                    // Mute uses the same single-selection rule, and the selected member must be in
                    // the meeting.
                    if (_ButtonsMeeting.FindAll(b => { return b.BackColor == Color.SkyBlue; }).Count > 1)
                    {
                        MessageClass.ShowMessages("静音只能选择一个成员");
                        return;
                    }
                    Button selected = _ButtonsMeeting.Find(b => { return b.BackColor == Color.SkyBlue && b.Text.Contains("会议中"); });
                    if (selected != null)
                    {
                        ParameterizedThreadStart threadStart = new ParameterizedThreadStart(ThreadMethodSilence);
                        Thread t = new Thread(threadStart);
                        t.IsBackground = true;
                        t.Start(selected);
                        return;
                    }
                    else
                    {
                        MessageClass.ShowMessages("当前没有选择会议中的成员");
                    }
                }
                else if (btn.Name == "btnMeeting_Restore")//恢复静音
                {
                    CommMethod.LogWriteFunc("日志", "点击恢复静音", "按键操作日志");
                    if (_ButtonsMeeting.FindAll(b => { return b.BackColor == Color.SkyBlue; }).Count > 1)
                    {
                        MessageClass.ShowMessages("恢复静音只能选择一个成员");
                        return;
                    }
                    // Restore picks a selected button showing "静音". It shares ThreadMethodSilence
                    // with mute, which chooses the direction from the button text.
                    Button selected = _ButtonsMeeting.Find(b => { return b.BackColor == Color.SkyBlue && b.Text.Contains("静音"); });
                    if (selected != null)
                    {
                        ParameterizedThreadStart threadStart = new ParameterizedThreadStart(ThreadMethodSilence);
                        Thread t = new Thread(threadStart);
                        t.IsBackground = true;
                        t.Start(selected);
                        return;
                    }
                    else
                    {
                        MessageClass.ShowMessages("当前没有选择静音的成员");
                    }
                }
                else if (btn.Name == "btnMeeting_Join")//参加会议
                {
                    CommMethod.LogWriteFunc("日志", "点击加入会议", "按键操作日志");
                    // Joining replaces the member list with the configured dispatcher number.
                    // ThreadMethodPlus then refuses if the dispatcher already attends a meeting.
                    listExt.Clear();
                    listExt.Add(CommMethod.GetConfigValue("DispatcherNum"));
                    Thread t = new Thread(ThreadMethodPlus);
                    t.Start();
                }
            }
            else
            {
                MessageClass.ShowMessages("会议失败");
            }
            // Every branch that does not return early clears the input, even when no meeting
            // action ran.
            txtCall.Focus();
            txtCall.Text = "";
        }

        /// <summary>
        /// Turns the typed number into a dial string. Service numbers and numbers under 7
        /// characters stay as typed. An 11-character number starting with "1" gets "0" when its
        /// area lookup is outside _LocalAreaName, then the prefix. Other numbers of 7 or more
        /// characters just get _CallOutNum in front.
        /// </summary>
        private string Set_Call()
        {
            string call = txtCall.Text;
            if (txtCall.Text.Trim().Length > 0)
            {
                // ServiceNumber is a comma-separated config list, and the typed text must match
                // one of its entries exactly to be exempt.
                string serviceNumber = appConfigManager.GetModel("ServiceNumber");
                List<string> serviceLst = new List<string>();
                foreach (string num in serviceNumber.Split(','))
                {
                    serviceLst.Add(num);
                }
                if (!serviceLst.Contains(call))
                {
                    //为11位数字，且第一位为1的手机号
                    if (call.Substring(0, 1) == "1" && call.Length == 11)
                    {
                        Mobilarea mobilare = mobilareaManager.GetModelByCallNum(call);
                        // A null lookup adds no "0"; the outside-line prefix is still added.
                        if (mobilare != null && !mobilare.AreaName.Contains(_LocalAreaName))
                        {
                            call = "0" + call;
                        }
                        //手机号+外线字头
                        call = _CallOutNum + call;
                    }
                    else if (call.Length >= 7)
                    {
                        call = _CallOutNum + call;
                    }
                }
            }
            return call;
        }

        //给号码加上外线字头
        private string GetCallNumber_New(string num)
        {
            // Applies the same prefix rules as Set_Call, but to a given string. An empty input
            // returns empty, and GetSelectedExt then skips it.
            string result = num;
            if (result.Length > 0)
            {
                List<string> serviceLst = new List<string>();
                foreach (string service in appConfigManager.GetModel("ServiceNumber").Split(','))
                {
                    serviceLst.Add(service);
                }
                if (!serviceLst.Contains(result))
                {
                    bool isMobile = result.Length == 11 && result.Substring(0, 1) == "1";
                    if (isMobile)
                    {
                        Mobilarea area = mobilareaManager.GetModelByCallNum(result);
                        if (area != null && !area.AreaName.Contains(_LocalAreaName))
                        {
                            result = "0" + result;
                        }
                        result = _CallOutNum + result;
                    }
                    else if (result.Length >= 7)
                    {
                        result = _CallOutNum + result;
                    }
                }
            }
            return result;
        }

        //读取联系人表格中选中的号码
        private void GetSelectedExt()
        {
            // Walks every selected cell, skips column 0 and empty cells, and keeps only the
            // digits, e.g. "Front desk 8-01" becomes "801".
            int count = dgvContacts.GetCellCount(DataGridViewElementStates.Selected);
            for (int index = 0; index < count; index++)
            {
                DataGridViewCell selectedCell = dgvContacts.SelectedCells[index];
                if (selectedCell.ColumnIndex > 0 && selectedCell.Value != null)
                {
                    string number = Regex.Replace(selectedCell.Value.ToString(), "[^0-9]+", "");
                    number = GetCallNumber_New(number);
                    // listExt is not cleared here, so numbers add to what is already there; empty
                    // and duplicate numbers are skipped.
                    if (number.Length > 0 && !listExt.Contains(number))
                    {
                        listExt.Add(number);
                    }
                }
            }
        }

        //文本框双击或右键添加号码
        private void ClickPlus(object sender, EventArgs e)
        {
            // Only a meeting node, whose id is "M" followed by the conference id, takes new
            // members; ThreadMethodPlus strips that first character.
            if (_treeNodeID.Contains("M"))
            {
                GetSelectedExt();
                if (!(listExt.Count > 0))
                {
                    string call = Set_Call();
                    if (call.Length > 0)
                    {
                        if (!listExt.Contains(call))
                        {
                            listExt.Add(call);
                        }
                    }
                }
                if (listExt.Count > 0)
                {
                    // The worker adds the members to the meeting of the selected node and clears
                    // listExt afterwards.
                    Thread t = new Thread(ThreadMethodPlus);
                    t.Start();
                }
                else
                {
                    MessageClass.ShowMessages("当前没有选择要添加的成员");
                }
            }
        }

        //按会议成员设置表格选中状态
        private void SelectDGV()
        {
            // Ticks the Select column of each extension row whose ExtensionNum is in listExt and
            // unticks the rest. This happens only in conference mode with a non-empty listExt.
            if (_isConference == "true")
            {
                if (listExt.Count > 0)
                {
                    for (int i = 0; i < dgvExtension.Rows.Count; i++)
                    {
                        dgvExtension.Rows[i].Cells["Select"].Value = false;
                        // Contains here uses Equals on object, so a row matches only when its cell
                        // value is a string with the same text as a list entry.
                        if (((IEnumerable<object>)listExt).Contains(dgvExtension.Rows[i].Cells["ExtensionNum"].Value))
                        {
                            dgvExtension.Rows[i].Cells["Select"].Value = true;
                        }
                    }
                }
            }
        }

        //读取已经被点击的人员
        private void loadMeetings()
        {
            // The list is rebuilt from scratch. Button Names hold member numbers, and a removed
            // member's button has an empty Name, so it is skipped.
            listExt.Clear();
            foreach (Button btn in _ButtonsMeeting)
            {
                if (btn.BackColor == Color.SkyBlue)
                {
                    if (btn.Name.Length > 0)
                    {
                        listExt.Add(btn.Name);
                    }
                }
            }
        }

        private void ThreadMethodC()
        {
            string confId;
            // Starts the conference for every number in listExt and returns its id, which goes
            // into listConfId whether or not the call succeeded.
            bool flag = _HUAWEIUCeSDK.Exhale(listExt, out confId);//会议
            listConfId.Add(confId);
            if (flag)
            {
                if (tvDepartment.InvokeRequired)
                {
                    // The tree update, like SelectDGV below, is marshalled to the UI thread.
                    this.tvDepartment.Invoke(new Action<string, string>(SetTreeView_M), confId, "add");
                }
                else
                {
                    // Called directly when the tree is already on this thread.
                    SetTreeView_M(confId, "add");
                }
            }
            else
            {
                MessageClass.ShowMessages("会议失败");
            }
            // Cleared on success and failure alike, so the next action starts from an empty list.
            listExt.Clear();

            this.Invoke(new Action(SelectDGV));
        }


        //加成员(会议中)
        private void ThreadMethodPlus()
        {
            if (_treeNodeID.Contains("M"))
            {
                // The attendance check runs only when the dispatcher is the sole member being
                // added.
                if (listExt.Count == 1 && listExt.Contains(_DispatcherNum))//如果只有话务台，那么判断话务台是否已登录在会议中
                {
                    //判断每一个会议所有成员，如果话务台已登录会议中则提示不能参加
                    Attendences[] arr = MCommon();
                    if (arr != null)
                    {
                        // Any attendance entry for the dispatcher number with a status other than
                        // "2" counts as already present.
                        var atts = arr.Where(c => c.cee == _DispatcherNum && c.status != "2").ToList();
                        if (atts.Count > 0)
                        {
                            MessageClass.ShowMessages("话务台已在会议中");
                            return;
                        }
                    }
                }
                // The conference id is the node id without its first character, e.g. "M42" gives
                // "42".
                string confId = _treeNodeID.Substring(1);
                bool flag = _HUAWEIUCeSDK.Insist(listExt, confId);//添加成员
                if (flag)
                {
                    // On success the buttons of the added members are set back to white, which
                    // deselects them.
                    this.Invoke(new Action(() =>
                    {
                    Button btn;
                    foreach (string item in listExt)
                    {
                        btn = _ButtonsMeeting.Find(b => { return b.Name == item; });
                        if (btn != null)
                        {
                            btn.BackColor = Color.White;
                        }
                    }
                    }));
                }
                else
                {
                    MessageClass.ShowMessages("添加成员失败");
                }
                // Cleared whether or not the SDK call succeeded.
                listExt.Clear();

                this.Invoke(new Action(SelectDGV));
            }
        }

        private void ThreadMethodCut(object obj)
        {
            Button btn = (Button)obj;
            if (_treeNodeID.Contains("M"))
            {
                string confId = _treeNodeID.Substring(1);
                // Removes the member whose number is the button's Name from the meeting of the
                // selected node.
                bool flag = _HUAWEIUCeSDK.Demolitions(btn.Name, confId);//删除成员
                if (flag)
                {
                    if (btn != null)
                    {
                        // After a 1.5-second wait the button is blanked on the UI thread. Its
                        // empty Name makes loadMeetings skip it from then on.
                        Thread.Sleep(1500);
                        this.Invoke(new Action(() =>
                        {
                        btn.Name = "";
                        btn.Text = "";
                        btn.Tag = "";
                        btn.BackColor = Color.White;
                        }));
                    }
                }
                else
                {
                    MessageClass.ShowMessages("删除成员失败");
                }
            }
        }

        //静音
        private void ThreadMethodSilence(object obj)
        {
            Button btn = (Button)obj;
            if (_treeNodeID.Contains("M"))
            {
                string confId = _treeNodeID.Substring(1);
                // The second argument is "0" when the button shows "会议中" and "1" otherwise, so the
                // same call mutes or restores depending on the member's current text.
                bool flag = _HUAWEIUCeSDK.Mute(btn.Name, btn.Text.Contains("会议中") ? "0" : "1", confId);//静音
                if (flag)
                {
                    if (btn != null)
                    {
                        btn.BackColor = Color.White;
                    }
                }
                else
                {
                    // The failure text is built from the same test: "静音失败" or "恢复静音失败".
                    MessageClass.ShowMessages((btn.Text.Contains("会议中") ? "静音" : "恢复静音") + "失败");
                }
            }
        }

        //强插
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // When ForcedHide is "true" in config, barge-in does nothing at all.
            string isForcedHide = CommMethod.GetConfigValue("ForcedHide");//是否屏蔽
            if (isForcedHide == "true") return;

            CommMethod.LogWriteFunc("日志", "点击强插", "按键操作日志");
            if (txtCall.Text.Trim().Length > 0)
            {
                // The InsistCode template has "DN" replaced by the typed number; for example, a
                // template "*DN" and input 801 give "*801".
                string str = CommMethod.GetConfigValue("InsistCode").Replace("DN", txtCall.Text);
                string serviceNumber = appConfigManager.GetModel("ServiceNumber");
                List<string> serviceLst = new List<string>();
                foreach (string num in serviceNumber.Split(','))
                {
                    serviceLst.Add(num);
                }
                // Unless the code is a service number or the input already has a comma, the input
                // is replaced by the code. If _AttendantPrefix is set it goes in front, separated
                // by a comma, e.g. "9,*801".
                if (!serviceLst.Contains(str))
                {
                    if (!txtCall.Text.Contains(","))
                    {
                        string pre = "";
                        if (_AttendantPrefix.Length > 0)
                        {
                            pre = _AttendantPrefix + ",";
                        }
                        str = pre + str;
                        txtCall.Text = str;
                    }
                }
                if (tcpBaseClient != null)
                {
                    // Sent from the extension shown in lblCallNumber, with an empty third field.
                    tcpBaseClient.Send("&&ConnectExt&&" + lblCallNumber.Text + "|" + txtCall.Text + "|\r\n");
                }

                
                CommMethod.LogWriteFunc("日志", "强插：" + txtCall.Text, "按键操作日志");
            }
            //显示通话中话机状态
            foreach (TreeNode node in this.tvDepartment.Nodes)
            {
                // ErgodicTreeView runs on every root node of the department tree, with "1".
                ErgodicTreeView(node, "1");
            }
            txtCall.Focus();
            txtCall.Text = "";
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Forced disconnect follows the same steps as barge-in, but with the DemolitionsCode
            // template.
            string isForcedHide = CommMethod.GetConfigValue("ForcedHide");//是否屏蔽
            if (isForcedHide == "true") return;

            CommMethod.LogWriteFunc("日志", "点击强拆", "按键操作日志");
            if (txtCall.Text.Trim().Length > 0)
            {
                string str = CommMethod.GetConfigValue("DemolitionsCode").Replace("DN", txtCall.Text);
                string serviceNumber = appConfigManager.GetModel("ServiceNumber");
                List<string> serviceLst = new List<string>();
                foreach (string num in serviceNumber.Split(','))
                {
                    serviceLst.Add(num);
                }
                if (!serviceLst.Contains(str))
                {
                    if (!txtCall.Text.Contains(","))
                    {
                        string pre = "";
                        if (_AttendantPrefix.Length > 0)
                        {
                            pre = _AttendantPrefix + ",";
                        }
                        str = pre + str;
                        txtCall.Text = str;
                    }
                }
                if (tcpBaseClient != null)
                {
                    // Sent in the same layout as barge-in: lblCallNumber, then the built text,
                    // then an empty third field.
                    tcpBaseClient.Send("&&ConnectExt&&" + lblCallNumber.Text + "|" + txtCall.Text + "|\r\n");
                }
                
                CommMethod.LogWriteFunc("日志", "强拆：" + txtCall.Text, "按键操作日志");
            }
            //显示通话中话机状态
            foreach (TreeNode node in this.tvDepartment.Nodes)
            {
                ErgodicTreeView(node, "1");
            }
            txtCall.Focus();
            txtCall.Text = "";
        }

        #region 输入密码
        //点击修改密码
        private void btnXiugai_Click(object sender, EventArgs e)
        {
            FormUPPwd f = new FormUPPwd();
            f.ShowDialog();
            // The tree is walked again once the modal password dialog closes.
            foreach (TreeNode node in this.tvDepartment.Nodes)
            {
                ErgodicTreeView(node, "1");
            }
            txtCall.Focus();
        }

        //修改话机密码
        private void panel2_Click(object sender, EventArgs e)
        {
            // The UI language decides which settings dialog opens; both raise Getlogin, which is
            // handled by a matching method below.
            if (FormLogin._Language == "English")
            {
                FormExtConfigE f = new FormExtConfigE();
                f.Getlogin += F_Getlogin_E;
                f.ShowDialog();
            }
            else
            {
                FormExtConfig f = new FormExtConfig();
                f.Getlogin += F_Getlogin;
                f.ShowDialog();
            }
            // Settings are read back from config after the dialog closes, so changes to mode,
            // extension, phone address or credentials apply to later HTTP and TCP requests.
            phoneMode = CommMethod.GetConfigValue("PhoneMode");
            lblCallNumber.Text = CommMethod.GetConfigValue("ExtensionNum");
            ipaddress = CommMethod.GetConfigValue("PhoneIPAddress");
            PhoneUserName = CommMethod.GetConfigValue("PhoneUserName");
            PhonePassWord = CommMethod.GetConfigValue("PhonePassWord");
            txtCall.Focus();
        }

        private void F_Getlogin(string obj)
        {
            // Only strings with this marker are acted on. The marker is removed, the rest is sent
            // as a key request to the phone, and a second request with key X follows.
            if (obj.Contains("亿联话机"))
            {
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + obj.Replace("亿联话机", ""), PhoneUserName, PhonePassWord);
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=X", PhoneUserName, PhonePassWord);
            }
        }

        private void F_Getlogin_E(string obj)
        {
            // Same handling as F_Getlogin, used by the dialog opened in English mode.
            if (obj.Contains("亿联话机"))
            {
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + obj.Replace("亿联话机", ""), PhoneUserName, PhonePassWord);
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=X", PhoneUserName, PhonePassWord);
            }
        }
        #endregion

        #region 快捷键栏

        //快捷按键设置
        private void btnHotKey_Click(object sender, EventArgs e)
        {
            FormHotKey f = new FormHotKey();
            f.ShowDialog();
            // As with the password dialog, the tree is walked again after the hotkey settings
            // dialog closes.
            foreach (TreeNode node in this.tvDepartment.Nodes)
            {
                ErgodicTreeView(node, "1");
            }
            txtCall.Focus();
        }

        //读取表格选中状态
        private void selectedDGV(DataGridView dgv)
        {
            // Collects the selected cells, except column 0 and cells with no value, into
            // _DataGridViewCells. The list is appended to and never cleared here.
            int count = dgv.GetCellCount(DataGridViewElementStates.Selected);
            if (count > 0)
            {
                for (int index = 0; index < count; index++)
                {
                    // Going through Rows[RowIndex].Cells[ColumnIndex] reaches the same cell as
                    // SelectedCells[index].
                    if (dgv.SelectedCells[index].ColumnIndex > 0 && dgv.Rows[dgv.SelectedCells[index].RowIndex].Cells[dgv.SelectedCells[index].ColumnIndex].Value != null)
                    {
                        _DataGridViewCells.Add(dgv.Rows[dgv.SelectedCells[index].RowIndex].Cells[dgv.SelectedCells[index].ColumnIndex]);
                    }
                }
            }
        }

        #endregion
    }
}
