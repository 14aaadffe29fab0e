/*
 * Keeps the office console's call lists in step with listPhoneState and turns clicks on them into
 * commands for tcpBaseClient and the phone at ipaddress. HandleCallStateAll rebuilds the
 * incoming-queue, waiting and missed lists from scratch. Each row is a Panel named after the
 * caller's number, holding a label and a button of the same name; the current-call area is filled
 * through setCallStatus. The click handlers read that name back and send &&Transfer&& or
 * &&MissedCall&& lines. For transfers they start Answer_OK on its own thread, which polls
 * listPhoneState for an incoming call before sending ENTER over HTTP. Two small helpers add or
 * remove meeting tree nodes and copy DataRows into a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;

namespace HotelManagement
{
    public partial class FormMainOffice : Form
    {
        #region 来电排队、待通话、未接来电、当前通话

        /// <summary>
        /// 按 listPhoneState 重建来电排队、待通话、未接来电列表和当前通话区
        /// </summary>
        private void HandleCallStateAll()
        {
            // Hiding the room buttons first means they come back only if an entry is in "当前通话";
            // with no current call the area stays blank.
            setControlStatus(false);
            FormMainOperator.ClearRows(panMenu);
            FormMainOperator.ClearRows(panCallStatus);
            FormMainOperator.ClearRows(panCallMissed);
            // The list is rebuilt together with the panels, so Bu_Click2's fallback sees only rows
            // now on screen.
            _panels_IncomingCallQueue.Clear();
            // Walking backwards while placing each row at the current panel count puts the last
            // list entry at the top. With three queued entries, index 2 gets slot 0 (y 3) and
            // index 0 gets slot 2 (y 79).
            for (int i = listPhoneState.Count - 1; i >= 0; i--)
            {
                if (listPhoneState[i] == null)
                {
                    continue;
                }
                if (listPhoneState[i].moduleState == "来电排队")
                {
                    int j = getPanelCount(panMenu);
                    Button bu = new Button();
                    Panel pan = new Panel();
                    bu.Click += Bu_Click2;
                    getButton(pan, bu, listPhoneState[i].num, "接听", j);
                    panMenu.Controls.Add(pan);
                    _panels_IncomingCallQueue.Add(pan);
                }
                else if (listPhoneState[i].moduleState == "待通话")
                {
                    int j = getPanelCount(panCallStatus);
                    Button bu = new Button();
                    Panel pan = new Panel();
                    getButton(pan, bu, listPhoneState[i].num, "接听", j);
                    bu.Click += Bu_Click1;
                    panCallStatus.Controls.Add(pan);
                }
                else if (listPhoneState[i].moduleState == "当前通话")
                {
                    // If several entries are in "当前通话", each call overwrites the area, so the one
                    // nearest index 0, processed last, is shown.
                    setCallStatus(listPhoneState[i]);
                }
                else if (listPhoneState[i].moduleState == "未接来电")
                {
                    int j = getPanelCount(panCallMissed);
                    Panel pan = new Panel();
                    Button bu = new Button();
                    bu.Click += Bu_Click;
                    getButton(pan, bu, listPhoneState[i].num, "回拨", j, listPhoneState[i].missedTime);
                    panCallMissed.Controls.Add(pan);
                }
            }
        }

        /// <summary>
        /// 接听排队来电：按钮的号码；由快捷键调用（sender 为 null）时取选中的排队来电，没有选中则取第一个
        /// </summary>
        private void Bu_Click2(object sender, EventArgs e)
        {
            Button bu = sender as Button;
            string queueNum = bu != null ? bu.Name : _panel_IncomingCallQueue.Name;
            // With no sender, a selected row that is no longer queued is replaced by the first
            // queued row; an empty queue keeps the old name.
            if (bu == null && !_panels_IncomingCallQueue.Exists(p => p.Name == queueNum) && _panels_IncomingCallQueue.Count > 0)
            {
                queueNum = _panels_IncomingCallQueue[0].Name;
            }
            // Nothing is sent unless that number is still in state "排队"; the input box is reset
            // either way.
            PhoneStateModel phoneModel = listPhoneState.Find(p => p.num == queueNum && p.state == "排队");
            if (phoneModel != null)
            {
                // An outgoing call in progress is ended with CALLEND key requests before the
                // transfer.
                phoneModel = listPhoneState.Find(p => p.state == "外呼");
                if (phoneModel != null)
                {
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + "CALLEND", PhoneUserName, PhonePassWord);
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + "CALLEND", PhoneUserName, PhonePassWord);
                }
                phoneModel = listPhoneState.Find(p => p.state == "已建立通话");
                string endNum = "";
                if (phoneModel != null)
                {
                    endNum = lblCallNumber.Text + "," + phoneModel.num;
                }
                // With own number 8001, queued caller 8012 and established call 8020 this gives
                // "&&Transfer&&&&ALLClear&&8001,8012|8001,8020"; with no established call the part
                // after '|' is empty.
                string s = "&&Transfer&&&&ALLClear&&" + lblCallNumber.Text + "," + queueNum + "|" + endNum;
                if (tcpBaseClient != null)
                {
                    tcpBaseClient.Send(s + "\r\n");
                    // The wait for the ringing leg runs on a separate thread so the UI thread is
                    // not held by the 100 ms sleeps.
                    Thread t = new Thread(Answer_OK);
                    t.Start();
                }
                // The attempt is logged at Error level whether or not a client was connected.
                LogWriter.Log.Error("点击来电排队：" + lblCallNumber.Text + "," + queueNum + "|" + endNum);
            }
            txtCall.Focus();
            txtCall.Text = "";
        }

        /// <summary>
        /// 接听待通话
        /// </summary>
        private void Bu_Click1(object sender, EventArgs e)
        {
            // The cast holds because this handler is only attached to buttons built in
            // HandleCallStateAll, whose Name is the caller number.
            Button bu = (Button)sender;
            if (bu.Name != null)
            {
                // Unlike Bu_Click2, the current call is found by moduleState "当前通话", no ALLClear
                // prefix is sent and the waiting state is not rechecked.
                PhoneStateModel phoneModel = listPhoneState.Find(p => p.moduleState == "当前通话");
                string endNum = "";
                if (phoneModel != null)
                {
                    endNum = lblCallNumber.Text + "," + phoneModel.num;
                }
                // For example "&&Transfer&&8001,8015|8001,8020", or ending in '|' when there is no
                // current call.
                string s = "&&Transfer&&" + lblCallNumber.Text + "," + bu.Name + "|" + endNum;
                if (tcpBaseClient != null)
                {
                    tcpBaseClient.Send(s + "\r\n");
                    Thread t = new Thread(Answer_OK);
                    t.Start();
                }
                txtCall.Focus();
            }
            txtCall.Text = "";
        }

        /// <summary>
        /// 转接接听确定：约 5 秒内等到 "呼入" 后按 ENTER
        /// </summary>
        private void Answer_OK()
        {
            // Polls up to 50 times at 100 ms; if no "呼入" entry appears, no key is sent.
            PhoneStateModel phoneModel1 = listPhoneState.Find(p => p.state == "呼入");
            int i = 0;
            while (phoneModel1 == null && i < 50)
            {
                Thread.Sleep(100);
                phoneModel1 = listPhoneState.Find(p => p.state == "呼入");
                i++;
            }
            if (phoneModel1 != null)
            {
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + "ENTER", PhoneUserName, PhonePassWord);
            }
        }

        /// <summary>
        /// 回拨未接来电
        /// </summary>
        private void Bu_Click(object sender, EventArgs e)
        {
            Button bu = (Button)sender;
            // The number is put into txtCall before btnCallOut_Click is invoked with null
            // arguments.
            txtCall.Text = bu.Name;
            PhoneStateModel phoneModel = listPhoneState.Find(p => p.moduleState == "未接来电" && p.num == txtCall.Text);
            if (phoneModel != null)
            {
                // Removing the entry from listPhoneState makes the next rebuild drop the row; only
                // the first match is removed.
                listPhoneState.Remove(phoneModel);
            }
            btnCallOut_Click(null, null);
            if (tcpBaseClient != null)
            {
                // The server is told of the callback only after the call-out and only when
                // connected.
                tcpBaseClient.Send("&&MissedCall&&" + bu.Name + "\r\n");
            }
        }

        private int getPanelCount(Panel pan)
        {
            int i = 0;
            // Only direct children whose exact type is Panel are counted, so the result is the
            // next free row slot.
            foreach (Control c in pan.Controls)
            {
                if (c.GetType() == typeof(Panel))
                {
                    i++;
                }
            }
            return i;
        }

        private void getButton(Panel pan, Button bu, string callNumber, string str, int count, string missedTime = "")
        {
            Label l = new Label();
            bool isOneNum = true;
            // When no name is found for the number, the label shows the number alone.
            string tName = getName(callNumber, ref isOneNum);
            string missT = "";
            // The missed time is added only to "回拨" rows, giving "8012(name) <time>".
            if (str == "回拨" && missedTime.Length > 0)
            {
                missT = " <" + missedTime + ">";
            }
            if (tName.Length > 0)
            {
                setZLabel(l, callNumber + "(" + tName + ")" + missT);
            }
            else
            {
                setZLabel(l, callNumber + missT);
            }
            setZButton(bu, callNumber, str);
            setZPanel(pan, l, bu, count, callNumber);
        }

        private void setZPanel(Panel pan, Label lbl, Button btn, int i, string callNumber)
        {
            pan.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            pan.Controls.Add(lbl);
            pan.Controls.Add(btn);
            // Rows are 38 px high with a 3 px top margin: slot 0 at y 3, slot 1 at y 41.
            pan.Location = new Point(2, 38 * i + 3);
            // Width is taken from panMenu for all three lists, so rows in panCallStatus and
            // panCallMissed are sized to panMenu's width.
            pan.Size = new Size(panMenu.Width - 4, 38);
            // Bu_Click2 matches the queue rows by this name.
            pan.Name = callNumber;
        }

        private void setZButton(Button btn, string name, string text)
        {
            btn.BackColor = Color.FromArgb(99, 228, 71);
            btn.Font = new Font("微软雅黑", 9F, FontStyle.Regular);
            btn.Cursor = Cursors.Hand;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            // The button sits 51 px from panMenu's right edge and is 41 px wide, leaving a 10 px
            // gap.
            btn.Location = new Point(panMenu.Width - 51, 7);
            // The click handlers read the caller number from the button's Name.
            btn.Name = name;
            btn.Size = new Size(41, 23);
            btn.Text = text;
        }

        private void setZLabel(Label lbl, string text)
        {
            lbl.AutoSize = true;
            lbl.BackColor = Color.Transparent;
            lbl.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lbl.ForeColor = Color.DarkBlue;
            lbl.Location = new Point(2, 9);
            lbl.Size = new Size(panMenu.Width - 50, 19);
            lbl.Text = text;
        }

        /// <summary>
        /// 当前通话：号码、姓名（lblNowExt.Tag 为号码），客房号码显示客房操作按钮
        /// </summary>
        private void setCallStatus(PhoneStateModel phoneStateModel)
        {
            string callNumber = GetCallNumber(phoneStateModel.num);
            lblNowExt.Visible = true;
            // Only numbers of seven or more characters are normalised, and only when an outgoing
            // prefix is configured.
            if (callNumber.Length >= 7 && !string.IsNullOrEmpty(_CallOutNum))
            {
                if (callNumber.Substring(0, _CallOutNum.Length) == _CallOutNum)
                {
                    callNumber = callNumber.Substring(_CallOutNum.Length);
                }
                // With prefix "9", "9013812345678" loses the prefix to become "013812345678"; its
                // last 11 characters start with "1", so one leading character is dropped, giving
                // "13812345678".
                if (callNumber.Length > 11 && callNumber.Substring(callNumber.Length - 11).Substring(0, 1) == "1")
                {
                    callNumber = callNumber.Substring(1);
                }
            }
            // Contacts are tried first by mobile or office phone; rooms are tried only when no
            // contact matches.
            ContactsList cList = contactsListManager.GetModel(string.Format("MobilePhone='{0}' or OfficePhone='{0}' ", callNumber.Replace("'", "''")));
            if (cList != null)
            {
                lblNowExt.Text = callNumber + "(" + cList.ContactName + ")";
                lblNowExt.Tag = callNumber;
            }
            else
            {
                List<Employee> employeeList = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", callNumber.Replace("'", "''")));
                if (employeeList != null && employeeList.Count > 0)
                {
                    lblNowExt.Text = employeeList[0].ExtensionNum + "(" + employeeList[0].EmployeeName + ")";
                    lblNowExt.Tag = employeeList[0].ExtensionNum;
                    Department department = departmentManager.GetModel(employeeList[0].DepartmentID);
                    if (department != null)
                    {
                        lblDe.Text = department.DepartmentName;
                    }
                    // lblDe is shown even when no department is found, then holding the text
                    // cleared by setControlStatus.
                    lblDe.Visible = true;

                    btnCUpdateGrade.Visible = true;
                    // Close-wake appears only when a wake time is stored; MonthPercentWarning 0
                    // offers opening no-disturb, any other value offers closing it.
                    btnCCloseWake.Visible = employeeList[0].WakeDate.HasValue;
                    if (employeeList[0].MonthPercentWarning == 0)
                    {
                        btnCOpenNoDisturb.Visible = true;
                        btnCCloseNoDisturb.Visible = false;
                    }
                    else
                    {
                        btnCOpenNoDisturb.Visible = false;
                        btnCCloseNoDisturb.Visible = true;
                    }
                }
                else
                {
                    // An unknown number is shown as normalised, and the room buttons are not
                    // touched.
                    lblNowExt.Text = callNumber;
                    lblNowExt.Tag = callNumber;
                }
            }
        }

        /// <summary>
        /// Texts are cleared in both cases; state only sets visibility.
        /// </summary>
        private void setControlStatus(bool state)
        {
            lblNowExt.Text = "";
            lblDe.Text = "";
            lblNowExt.Visible = state;
            lblDe.Visible = state;
            btnCUpdateGrade.Visible = state;
            btnCCloseWake.Visible = state;
            btnCOpenNoDisturb.Visible = state;
            btnCCloseNoDisturb.Visible = state;
        }

        #endregion

        #region 会议管理、通讯录

        /// <summary>
        /// 会议管理节点下增加（"add"）或删除（"delete"）会议节点 "M"+confId
        /// </summary>
        private void SetTreeView_M(string confId, string type)
        {
            if (NodeM == null)
            {
                return;
            }
            if (type == "add")
            {
                TreeNode node = new TreeNode();
                // The key "M"+confId is what the delete branch removes; confId "12" gives "M12". A
                // second add with the same id creates a second node, and RemoveByKey removes the
                // first one found.
                node.Name = "M" + confId;
                node.Text = (FormLogin._Language == "English" ? "Meeting " : "会议") + confId;
                NodeM.Nodes.Add(node);
                NodeM.Expand();
            }
            else if (type == "delete")
            {
                NodeM.Nodes.RemoveByKey("M" + confId);
            }
        }

        /// <summary>
        /// DataRow[] 转 DataTable（结构取自行所在的表）
        /// </summary>
        private DataTable ToDataTable(DataRow[] rows)
        {
            // Returns null rather than an empty table, so callers must check before use.
            if (rows == null || rows.Length == 0)
            {
                return null;
            }
            // Clone copies only the schema; ImportRow then copies each row's values and row state
            // into the new table.
            DataTable tmp = rows[0].Table.Clone();
            foreach (DataRow row in rows)
            {
                tmp.ImportRow(row);
            }
            return tmp;
        }

        #endregion
    }
}
