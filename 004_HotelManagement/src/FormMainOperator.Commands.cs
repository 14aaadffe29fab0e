/*
 * Drives the operator console's call actions. It opens guest dialogs for updates, wake-up calls
 * and do-not-disturb, and dials numbers picked from the extension and contact grids. It also
 * transfers and answers calls and rebuilds the row panels for queued, pending and missed calls.
 * Commands reach the switch as "&&...&&" text lines ending in CRLF over tcpBaseClient, or reach
 * the phone at ipaddress as HTTP key requests; the APITransfer setting picks between them for
 * blind transfer. HandleCallStateAll turns the shared listPhoneState into panel rows, and each row
 * button routes to Bu_Click2, Bu_Click1 or Bu_Click using the caller number stored in the button's
 * Name. setCallStatus puts the normalized current number in lblNowExt.Tag, and the dialog handlers
 * copy it into _FJHMNUM before opening.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using System.Threading;
using System.Xml.Serialization;
using TELSALIA.LogLib;
using TcpBaseClient;

namespace HotelManagement
{
    public partial class FormMainOperator : Form
    {
        /// <summary>
        /// Picks the English or the default night trial form from FormLogin._Language, an exact
        /// string match. Either way formMainCheckIn_SendEvent is attached so the dialog can raise
        /// events back here, and ShowDialog blocks until it closes.
        /// </summary>
        private void btnNightTrial_Click(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                FormNightTrialE frmNightTrial = new FormNightTrialE();
                frmNightTrial.SendEvent += formMainCheckIn_SendEvent;
                frmNightTrial.ShowDialog();
            }
            else
            {
                FormNightTrial frmNightTrial = new FormNightTrial();
                frmNightTrial.SendEvent += formMainCheckIn_SendEvent;
                frmNightTrial.ShowDialog();
            }
        }

        /// <summary>
        /// Same language switch as the night trial button, but the prompt dialog gets no event
        /// subscription.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                FormPromptE frmPrompt = new FormPromptE();
                frmPrompt.ShowDialog();
            }
            else
            {
                FormPrompt frmPrompt = new FormPrompt();
                frmPrompt.ShowDialog();
            }
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            FormMainVoice frmMainVoice = new FormMainVoice();
            frmMainVoice.ShowDialog();
        }

        #region 样式

        /// <summary>
        /// Draws a one-pixel SkyBlue frame. Width and height are reduced by 1 because DrawRectangle
        /// covers width+1 by height+1 pixels, so without it the right and bottom edges would fall
        /// outside the panel.
        /// </summary>
        private void panCallInfo_Paint(object sender, PaintEventArgs e)
        {
            Panel pan = (Panel)sender;
            e.Graphics.DrawRectangle(Pens.SkyBlue, 0, 0, pan.Width - 1, pan.Height - 1);
        }

        private void btnShezhi_Click(object sender, EventArgs e)
        {
            // The menu opens at the cursor position converted to the clicked button's coordinates,
            // so it appears where the user clicked, extending below and to the right.
            contextMenuStrip2.Show(sender as Button, (sender as Button).PointToClient(Cursor.Position), ToolStripDropDownDirection.BelowRight);
        }

        #endregion

        #region dishidoudi

        /// <summary>
        /// 20-更新姓名手机
        /// </summary>
        private void btnCUpdateGrade_Click(object sender, EventArgs e)
        {
            // Hands the current party's number to the dialog through _FJHMNUM. When the tag is
            // null, the value left from an earlier call stays in place.
            if (lblNowExt.Tag != null)
            {
                _FJHMNUM = lblNowExt.Tag.ToString();
            }
            FormMainUpdateGrade formMainUpdateGrade = new FormMainUpdateGrade(this);
            formMainUpdateGrade.SendEvent += formMainCheckIn_SendEvent;
            // The dialog result is not acted on; whether the user confirms or cancels, the tree
            // walk below runs with an empty filter to refresh the room list.
            if (formMainUpdateGrade.ShowDialog() == DialogResult.OK)
            {

            }
            foreach (TreeNode t in tvDepartment.Nodes)
            {
                ErgodicTreeView(t, "");
            }
        }

        /// <summary>
        /// 开启房间唤醒
        /// </summary>
        private void btnCOpenWake_Click(object sender, EventArgs e)
        {
            // Same hand-off through _FJHMNUM as the update dialog. Unlike that handler, the wake
            // dialog receives the constant 1 rather than a reference to this form.
            if (lblNowExt.Tag != null)
            {
                _FJHMNUM = lblNowExt.Tag.ToString();
            }
            FormMainOpenWake formMainOpenWake = new FormMainOpenWake(1);
            formMainOpenWake.SendEvent += formMainCheckIn_SendEvent;
            if (formMainOpenWake.ShowDialog() == DialogResult.OK)
            {

            }
            foreach (TreeNode t in tvDepartment.Nodes)
            {
                ErgodicTreeView(t, "");
            }
        }

        /// <summary>
        /// 开启请勿打扰
        /// </summary>
        private void btnCOpenNoDisturb_Click(object sender, EventArgs e)
        {
            if (lblNowExt.Tag != null)
            {
                _FJHMNUM = lblNowExt.Tag.ToString();
            }
            // The mode string passed to FormMainNoDisturb is what separates opening do-not-disturb
            // from closing it; the close handler below passes the other literal to the same dialog
            // type.
            FormMainNoDisturb formMainNoDisturb = new FormMainNoDisturb("开启", this);
            formMainNoDisturb.SendEvent += formMainCheckIn_SendEvent;
            if (formMainNoDisturb.ShowDialog() == DialogResult.OK)
            {

            }
            foreach (TreeNode t in tvDepartment.Nodes)
            {
                ErgodicTreeView(t, "");
            }
        }

        /// <summary>
        /// 更新唤醒
        /// </summary>
        private void btnCCloseWake_Click(object sender, EventArgs e)
        {
            if (lblNowExt.Tag != null)
            {
                _FJHMNUM = lblNowExt.Tag.ToString();
            }
            // Opens FormMainCloseWake with the same constant argument as the open-wake dialog,
            // then refreshes the tree regardless of the result.
            FormMainCloseWake formMainCloseWake = new FormMainCloseWake(1);
            formMainCloseWake.SendEvent += formMainCheckIn_SendEvent;
            if (formMainCloseWake.ShowDialog() == DialogResult.OK)
            {

            }
            foreach (TreeNode t in tvDepartment.Nodes)
            {
                ErgodicTreeView(t, "");
            }
        }

        /// <summary>
        /// 关闭请勿打扰
        /// </summary>
        private void btnCCloseNoDisturb_Click(object sender, EventArgs e)
        {
            if (lblNowExt.Tag != null)
            {
                _FJHMNUM = lblNowExt.Tag.ToString();
            }
            FormMainNoDisturb formMainNoDisturb = new FormMainNoDisturb("关闭", this);
            formMainNoDisturb.SendEvent += formMainCheckIn_SendEvent;
            if (formMainNoDisturb.ShowDialog() == DialogResult.OK)
            {

            }
            foreach (TreeNode t in tvDepartment.Nodes)
            {
                ErgodicTreeView(t, "");
            }
        }

        #endregion

        #region 菜单

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Marks the checkbox in column 0 of every row, including rows whose cell was null.
            for (int i = 0; i < dgvExtension.Rows.Count; i++)
            {
                dgvExtension.Rows[i].Cells[0].Value = true;
            }
        }

        private void btnReSelectAll_Click(object sender, EventArgs e)
        {
            // Inverts each row's checkbox. A null cell counts as unchecked and becomes true; a
            // non-null value is cast to bool.
            for (int i = 0; i < dgvExtension.Rows.Count; i++)
            {
                if (dgvExtension.Rows[i].Cells[0].Value !=  null &&
                    (bool)dgvExtension.Rows[i].Cells[0].Value)
                {
                    dgvExtension.Rows[i].Cells[0].Value = false;
                }
                else
                {
                    dgvExtension.Rows[i].Cells[0].Value = true;
                }
                
            }
        }

        private void btnBusyTransfer_Click(object sender, EventArgs e)
        {
            // The comparison is case-sensitive, so only the exact value "true" selects the TCP
            // command path; anything else, including a missing value, uses the phone's HTTP keys.
            string apiTransfer = CommMethod.GetConfigValue("APITransfer");
            if (apiTransfer == "true")
            {
                // The TCP path acts only when listPhoneState has an entry for the party in
                // lblNowExt.Tag whose state is "已建立通话". Otherwise nothing is sent, though txtCall
                // is still cleared at the end.
                if (listPhoneState.Count > 0 && lblNowExt.Tag != null)
                {
                    PhoneStateModel phoneModel =
                    listPhoneState.Find(delegate(PhoneStateModel p) { return p.num == lblNowExt.Tag.ToString() && p.state == "已建立通话"; });
                    if (phoneModel != null)
                    {
                        Set_txtCall();
                        // Builds target and current party into one command. For example, typing
                        // 8001 while talking to 6005 gives "&&BusyTransfer&&8001|6005".
                        string s = "&&BusyTransfer&&" + txtCall.Text + "|" + lblNowExt.Tag.ToString();
                        CommMethod.LogWriteFunc("日志", "盲转:" + s, "话机操作日志");
                        if (tcpBaseClient != null)
                        {
                            tcpBaseClient.Send(s + "\r\n");
                            try
                            {
                                // Bookkeeping runs only after the command has been sent, and only
                                // when the call has an ID. A failure here is logged and does not
                                // undo the transfer.
                                if (!string.IsNullOrEmpty(phoneModel.call_id))
                                {
                                    // Quotes are doubled because the ID is embedded in a SQL
                                    // fragment. Ordering by ID descending makes records[0] the
                                    // newest record for that call.
                                    List<OperatorCallRecord> records = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", phoneModel.call_id.Replace("'", "''")));
                                    if (records.Count > 0)
                                    {
                                        OperatorCallRecord record = records[0];
                                        if (string.IsNullOrEmpty(record.Operating))
                                        {
                                            record.Operating = "盲转";
                                        }
                                        else
                                        {
                                            // Appends to the existing operation trail, e.g. "转接"
                                            // becomes "转接/盲转", so earlier actions on the same call
                                            // are kept.
                                            record.Operating = record.Operating + "/盲转";
                                        }
                                        string msg = "";
                                        operatorCallRecordManager.Update(record, out msg);
                                        // Each blind transfer adds one traffic row with a count of
                                        // 1, stamped with the current time as text.
                                        OperatorTraffic traffic = new OperatorTraffic();
                                        traffic.JobNum = FormLogin.LoginName;
                                        traffic.TrueName = FormLogin.TrueName;
                                        traffic.BlindTransferCount = 1;
                                        traffic.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        operatorTrafficManager.Add(traffic, out msg);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogWriter.Log.Error("修改盲转operatorCallRecord出错：" + ex.Message);
                            }
                        }
                    }
                }
            }
            else
            {
                // The phone path presses each character of "*38" plus the number as a separate key
                // request, then POUND. For example, 8001 sends *, 3, 8, 8, 0, 0, 1 and then POUND,
                // and a worker thread hangs up three seconds later.
                SetNum();
                char[] keys = ("*38" + txtCall.Text).ToCharArray();
                foreach (char key in keys)
                {
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + key.ToString(), PhoneUserName, PhonePassWord);
                }
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + "POUND", PhoneUserName, PhonePassWord);
                Thread t = new Thread(OperateTimeRecord2);
                t.Start();
            }
            // Both branches end by returning focus to txtCall and clearing it for the next number.
            txtCall.Focus();
            txtCall.Text = "";
        }

        private void OperateTimeRecord2()
        {
            // Runs on the worker thread started by the phone-key transfer. It waits 3000 ms so the
            // transfer keys can take effect, then calls btnHangup_Click with null arguments, so
            // that handler must not rely on its sender or event args.
            Thread.Sleep(3000);
            btnHangup_Click(null, null);
        }

        #endregion

        #region dgvExtension  dgvContacts  txtCall

        private void dgvExtension_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click (row or column -1) skips copying the number, but Set_txtCall and
            // CallNum below still run with whatever txtCall already holds.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"] != null &&
                    dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"].Value != null)
                {
                    string num = dgvExtension.Rows[e.RowIndex].Cells["ExtensionNum"].Value.ToString();
                    txtCall.Text = num;
                }
            }
            Set_txtCall();
            CallNum();
            txtCall.Focus();
            txtCall.Text = "";
        }

        private void dgvContacts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A single click only loads txtCall from the OfficePhone or MobilePhone column. Clicks
            // on other columns, or on empty values, leave the current text in place without
            // dialing.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dgvContacts.Columns[e.ColumnIndex].Name == "OfficePhone")
                {
                    if (dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value != null &&
                    dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value.ToString().Length > 0)
                    {
                        txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value.ToString();
                    }
                }
                else if (dgvContacts.Columns[e.ColumnIndex].Name == "MobilePhone")
                {
                    if (dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value != null &&
                    dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value.ToString().Length > 0)
                    {
                        txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value.ToString();
                    }
                }
            }
        }

        private void dgvContacts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dgvContacts.Columns[e.ColumnIndex].Name == "OfficePhone")
                {
                    if (dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value != null &&
                    dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value.ToString().Length > 0)
                    {
                        txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value.ToString();
                    }
                }
                else if (dgvContacts.Columns[e.ColumnIndex].Name == "MobilePhone")
                {
                    if (dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value != null &&
                    dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value.ToString().Length > 0)
                    {
                        txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value.ToString();
                    }
                }
            }
            // Unlike a single click, a double click dials right away and then clears the input
            // box.
            Set_txtCall();
            CallNum();
            txtCall.Focus();
            txtCall.Text = "";
        }

        private void txtCall_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every key that isn't a phone key, except backspace (char 8). For example, 'a'
            // is dropped while '#' and ',' pass.
            if (!isPhoneButton(e.KeyChar.ToString()) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts one-character strings for the digits 0 to 9, '*', ',' and '#'; every other
        /// string, including the empty string, returns false.
        /// </summary>
        private bool isPhoneButton(string str)
        {
            switch (str)
            {
                case "0":
                    return true;
                case "1":
                    return true;
                case "2":
                    return true;
                case "3":
                    return true;
                case "4":
                    return true;
                case "5":
                    return true;
                case "6":
                    return true;
                case "7":
                    return true;
                case "8":
                    return true;
                case "9":
                    return true;
                case "*":
                    return true;
                case ",":
                    return true;
                case "#":
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region dishidoudi

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which has Windows paint the form and its children
                // bottom-to-top with double buffering. This reduces flicker when the call panels
                // are cleared and rebuilt.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #endregion

        #region 客房列表事件

        /// <summary>
        /// 搜索
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // With a tree node selected (_treeNodeID not -1), only the rooms are refreshed with an
            // empty filter. With no selection, the tree is walked with "a" and the contact grid is
            // reloaded from the current contact filter.
            if (_treeNodeID != -1)
            {
                foreach (TreeNode t in tvDepartment.Nodes)
                {
                    ErgodicTreeView(t, "");
                }
            }
            else
            {
                foreach (TreeNode t in tvDepartment.Nodes)
                {
                    ErgodicTreeView(t, "a");
                }
                string _userWhere = GetWhere_Contacts();
                LoadData_Contacts(_userWhere);
            }
        }
        #endregion

        #region tcpIp

        private void HandleCallStateAll()
        {
            // Hides the current-call controls and disposes every existing row before rebuilding,
            // so the panels show only what listPhoneState holds now. A "当前通话" entry shows the
            // controls again through setCallStatus.
            setControlStatus(false);
            ClearRows(panMenu);
            ClearRows(panCallStatus);
            ClearRows(panCallMissed);
            // Walks the list from the end, so the last entry gets the top row of its panel. If
            // several entries are "当前通话", the one with the lowest index is handled last and its
            // details stay on screen.
            for (int i = listPhoneState.Count - 1; i >= 0; i--)
            {
                if (listPhoneState[i] == null)
                {
                    continue;
                }
                if (listPhoneState[i].moduleState == "来电排队")
                {
                    // The row index is the number of Panel rows already in the target, giving y =
                    // 38*j + 3; the third row (j = 2) sits at y = 79.
                    int j = getPanelCount(panMenu);
                    Button bu = new Button();
                    Panel pan = new Panel();
                    bu.Click += Bu_Click2;
                    getButton(pan, bu, listPhoneState[i].num, "接听", j);
                    panMenu.Controls.Add(pan);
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
                    setCallStatus(listPhoneState[i]);
                }
                else if (listPhoneState[i].moduleState == "未接来电")
                {
                    int j = getPanelCount(panCallMissed);
                    Panel pan = new Panel();
                    Button bu = new Button();
                    bu.Click += Bu_Click;
                    // Only missed calls pass a time, which getButton appends to the label as "
                    // <time>".
                    getButton(pan, bu, listPhoneState[i].num, "回拨", j, listPhoneState[i].missedTime);
                    panCallMissed.Controls.Add(pan);

                }
            }
        }
        private void Bu_Click2(object sender, EventArgs e)
        {
            Button bu = sender as Button;
            // The button's Name holds the caller number. The handler acts only if that number is
            // still queued, meaning its state is "排队"; otherwise it just clears txtCall.
            PhoneStateModel phoneModel =
            listPhoneState.Find(delegate(PhoneStateModel p) { return p.num == bu.Name && p.state == "排队"; });
            if (phoneModel != null)
            {
                // If an outbound call is in progress, the phone gets CALLEND twice to end it
                // before the queued call is taken.
                phoneModel = listPhoneState.Find(delegate(PhoneStateModel p) { return p.state == "外呼"; });
                if (phoneModel != null)
                {
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + "CALLEND", PhoneUserName, PhonePassWord);
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + "CALLEND", PhoneUserName, PhonePassWord);
                }
                phoneModel = listPhoneState.Find(delegate(PhoneStateModel p) { return p.state == "已建立通话"; });
                string endNum = "";
                if (phoneModel != null)
                {
                    endNum = lblCallNumber.Text + "," + phoneModel.num;
                }
                // With own number 6000, caller 8001 and an established call to 6005, this sends
                // "&&Transfer&&&&ALLClear&&6000,8001|6000,6005". With no established call, the
                // part after '|' is empty.
                string s = "&&Transfer&&&&ALLClear&&" + lblCallNumber.Text + "," + bu.Name + "|" + endNum;
                if (tcpBaseClient != null)
                {
                    tcpBaseClient.Send(s + "\r\n");
                    Thread t = new Thread(Answer_OK);
                    t.Start();
                }
                // Logged at error level whether or not a TCP client exists to send the command.
                LogWriter.Log.Error("点击来电排队：" + lblCallNumber.Text + "," + bu.Name + "|" + endNum);
            }
            txtCall.Focus();
            txtCall.Text = "";
        }
        /// <summary>
        /// Answers a pending call. It differs from the queue handler in three ways: it finds the
        /// active call by moduleState "当前通话" instead of state, sends no ALLClear part, and first
        /// ends no outbound call.
        /// </summary>
        private void Bu_Click1(object sender, EventArgs e)
        {
            Button bu = (Button)sender;

            if (bu.Name != null)
            {
                PhoneStateModel phoneModel =
                listPhoneState.Find(delegate(PhoneStateModel p) { return p.moduleState == "当前通话"; });
                string endNum = "";
                if (phoneModel != null)
                {
                    endNum = lblCallNumber.Text + "," + phoneModel.num;
                }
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
        //转接接听确定
        private void Answer_OK()
        {
            // Runs on a worker thread after a transfer command. It polls listPhoneState up to 50
            // times at 100 ms intervals, about 5 seconds, for an entry in state "呼入", then presses
            // ENTER on the phone to answer. If none appears in time, no key is sent.
            PhoneStateModel phoneModel1 =
          listPhoneState.Find(delegate(PhoneStateModel p) { return p.state == "呼入"; });
            int i = 0;
            while (phoneModel1 == null && i < 50)
            {
                Thread.Sleep(100);
                phoneModel1 = listPhoneState.Find(delegate(PhoneStateModel p) { return p.state == "呼入"; });
                i++;
            }
            if (phoneModel1 != null)
            {
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + "ENTER", PhoneUserName, PhonePassWord);
            }

        }
        private void Bu_Click(object sender, EventArgs e)
        {
            // Calls back a missed number. The entry is removed from listPhoneState first, then
            // btnCallOut_Click dials whatever txtCall holds, and finally the server is told the
            // missed call was handled.
            Button bu = (Button)sender;
            txtCall.Text = bu.Name;
            PhoneStateModel phoneModel =
            listPhoneState.Find(delegate(PhoneStateModel p) { return p.moduleState == "未接来电" && p.num == txtCall.Text; });
            if (phoneModel != null)
            {
                listPhoneState.Remove(phoneModel);
            }
            btnCallOut_Click(null, null);
            if (tcpBaseClient != null)
            {
                tcpBaseClient.Send("&&MissedCall&&" + bu.Name + "\r\n");
            }
        }
        /// <summary>
        /// Removes the row whose Name equals callNumber and restacks the other Panel rows at 38 px
        /// steps from y = 3. Removing B from A, B, C leaves A at 3 and C at 41. Children are copied
        /// to an array first because removing from the collection during enumeration would break
        /// the loop.
        /// </summary>
        private void HandlePanel(Panel pan, string callNumber)
        {
            int i = 0;
            Control[] rows = new Control[pan.Controls.Count];
            pan.Controls.CopyTo(rows, 0);
            foreach (Control c in rows)
            {
                if (c.GetType() == typeof(Panel))
                {
                    Panel p = (Panel)c;
                    if (p.Name == callNumber)
                    {
                        pan.Controls.Remove(p);
                    }
                    else
                    {
                        p.Location = new Point(2, 38 * i + 3);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Each pass takes the first child and disposes it, and disposal removes it from
        /// pan.Controls, which is what moves the loop forward. Child fonts that are different
        /// objects from the row's font are collected beforehand, then disposed to release the fonts
        /// created per label and button.
        /// </summary>
        internal static void ClearRows(Panel pan)
        {
            while (pan.Controls.Count > 0)
            {
                Control row = pan.Controls[0];
                List<Font> fonts = new List<Font>();
                foreach (Control c in row.Controls)
                {
                    if (c.Font != row.Font)
                    {
                        fonts.Add(c.Font);
                    }
                }
                row.Dispose();
                foreach (Font f in fonts)
                {
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// Counts only direct children whose exact type is Panel; labels, buttons and Panel
        /// subclasses are not counted.
        /// </summary>
        private int getPanelCount(Panel pan)
        {
            int i = 0;
            foreach (Control c in pan.Controls)
            {
                if (c.GetType() == typeof(Panel))
                {
                    i++;
                }
            }
            return i;
        }

        /// <summary>
        /// Builds the label text as the number, then "(name)" when getName finds one, then "
        /// &lt;time&gt;" only for "回拨" rows that have a missed time. For example, 8001, "Front
        /// Desk" and 10:05 give "8001(Front Desk) &lt;10:05&gt;".
        /// </summary>
        private void getButton(Panel pan, Button bu, string callNumber, string str, int count, string missedTime = "")
        {
            Label l = new Label();
            string tName = getName(callNumber);
            string missT = "";
            if (str == "回拨" &&missedTime.Length>0)
            {
                missT = " <" + missedTime + ">";
            }
            if (tName.Length > 0)
            {
                setZLabel(l, callNumber + "(" + tName + ")"+missT);

            }
            else
            {
                setZLabel(l, callNumber+missT);
            }
            setZButton(bu, callNumber, str);
            setZPanel(pan, l, bu, count, callNumber);
        }
        private void setZPanel(Panel pan, Label lbl, Button btn, int i, string callNumber)
        {
            // The row's Name is set to the caller number so HandlePanel can find and remove it.
            // The 38 px height matches the vertical step used for positions, and the width comes
            // from panMenu for every panel.
            pan.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            pan.Controls.Add(lbl);
            pan.Controls.Add(btn);
            pan.Location = new Point(2, 38 * i + 3);
            pan.Size = new Size(panMenu.Width - 4, 38);
            pan.Name = callNumber;
        }

        private void setZButton(Button btn, string name, string text)
        {
            // The button sits 51 px from the right edge of panMenu and is 41 px wide, leaving a 10
            // px margin. Its Name stores the number that the click handlers read back, and each
            // button gets its own Font, which ClearRows later disposes.
            btn.BackColor = Color.FromArgb(99, 228, 71);
            btn.Font = new Font("微软雅黑", 9F, FontStyle.Regular);
            btn.Cursor = Cursors.Hand;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Location = new Point(panMenu.Width - 51, 7);
            btn.Name = name;
            btn.Size = new Size(41, 23);
            btn.Text = text;
        }

        private void setZLabel(Label lbl,string text)
        {
            // Each label also gets a new Font object, which is why ClearRows collects child fonts
            // before disposing a row.
            lbl.AutoSize = true;
            lbl.BackColor = Color.Transparent;
            lbl.Font = new Font("微软雅黑", 11F, FontStyle.Bold);
            lbl.ForeColor = Color.DarkBlue;
            lbl.Location = new Point(2, 9);
            lbl.Size = new Size(panMenu.Width - 50, 19);
            lbl.Text = text;
        }

        private void setCallStatus(PhoneStateModel phoneStateModel)
        {

            // The button reads 接听 for a ringing inbound call (state "呼入") and 挂断 for any other
            // state.
            string callNumber = phoneStateModel.num;
            btnCHandup.Visible = true;
            lblNowExt.Visible = true;
            if (phoneStateModel.state == "呼入")
            {
                btnCHandup.Text = "接听";
            } 
            else
            {
                btnCHandup.Text = "挂断";
            }
            // Normalizes numbers of 7 or more characters. A leading _CallOutNum prefix is
            // stripped, then one more leading character is dropped when the number is still longer
            // than 11 and its last 11 start with '1'. For example, prefix "9" and "9013812345678"
            // become "013812345678" and then "13812345678".
            callNumber = GetCallNumber(callNumber);
            if (callNumber.Length >= 7 && !string.IsNullOrEmpty(_CallOutNum))
            {
                if (callNumber.Substring(0,_CallOutNum.Length)==_CallOutNum)
                {
                    callNumber = callNumber.Substring(_CallOutNum.Length);
                }
                if (callNumber.Length>11 && callNumber.Substring(callNumber.Length - 11).Substring(0, 1)== "1")
                {
                    callNumber = callNumber.Substring(1);
                }
            }
            // Contacts are checked before employees by mobile or office phone, and a contact match
            // shows only the name. lblDe and the guest buttons keep whatever visibility they had,
            // which is hidden when called from HandleCallStateAll.
            ContactsList cList = contactsListManager.GetModel(string.Format("MobilePhone='{0}' or OfficePhone='{0}' ", callNumber.Replace("'", "''")));
            if (cList != null)
            {
                lblNowExt.Text = callNumber + "(" + cList.ContactName + ")";
                lblNowExt.Tag = callNumber;
            }
            else
            {
                // Only the first employee with that extension is used. The guest action buttons
                // then reflect its stored state: a WakeDate shows "close wake", and
                // MonthPercentWarning of 0 shows "open do-not-disturb".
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
                    lblDe.Visible = true;

                    btnCUpdateGrade.Visible = true;
                    if (employeeList[0].WakeDate.HasValue)
                    {
                        btnCCloseWake.Visible = true;
                        btnCOpenWake.Visible = false;
                    }
                    else
                    {
                        btnCCloseWake.Visible = false;
                        btnCOpenWake.Visible = true;
                    }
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
                    // With no contact or employee match, the normalized number itself becomes both
                    // the label text and the Tag used by the dialog handlers.
                    lblNowExt.Text = callNumber;
                    lblNowExt.Tag = callNumber;
                }
            }
        }
        private void setControlStatus(bool state)
        {
            // Texts are cleared whatever the state, so passing true makes the controls visible but
            // empty until setCallStatus fills them.
            lblNowExt.Text = "";
            lblDe.Text = "";
            btnCHandup.Visible = state;
            lblNowExt.Visible = state;
            lblDe.Visible = state;
            btnCUpdateGrade.Visible = state;
            btnCCloseWake.Visible = state;
            btnCOpenWake.Visible = state;
            btnCOpenNoDisturb.Visible = state;
            btnCCloseNoDisturb.Visible = state;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds non-control components, before the
            // base form releases its controls and handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
