/*
 * Handles the operator's call controls. Quick-dial panels come from a '‖'-separated string, and
 * buttons and configurable hotkeys drive the phone in two ways: command lines sent over
 * tcpBaseClient, and servlet key URLs on the phone's address passed to CreateGetHttpResponse.
 * txtCall is the shared target field: quick-dial labels, the contacts grid and typed digits fill
 * it, and most actions consume it and then clear it. listPhoneState entries (num, state,
 * moduleState, call_id) decide which call an action affects. lblCallStates text and Tag carry
 * transfer and conference state from one button to the next. The pressKey field carries a held
 * modifier from one KeyDown to the next until KeyUp clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using System.Threading;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.LogLib;
using TcpBaseClient;
using TapiInterface;
using NPinyin;

namespace HotelManagement
{
    /// <summary>
    /// 话务员界面
    /// </summary>
    public partial class FormMainOperator : System.Windows.Forms.Form
    {

        #region //快捷按钮设置
        /// <summary>
        /// Rebuilds the quick-dial panel for slot _index from a string of slots separated by '‖',
        /// each slot holding "name,number". The panel is chosen through GetPanel(), which also
        /// reads _index, so _index must be set before this event fires.
        /// </summary>
        private void FormFastButton_FastEvent(string btn)
        {
            string btnStr = btn;
            // The whole string is kept in _FastButton, even when it is rejected below.
            _FastButton = btnStr;

            string[] array = btnStr.Split('‖');
            // Only a string with exactly ten slots is used, one per panel panFast1 to panFast10.
            // Any other count leaves every panel as it was.
            if (array.Length == 10)
            {
                Panel panEx = GetPanel();

                // A slot without a comma also leaves its panel untouched. With a comma,
                // Split(',')[1] always exists, so the indexing below can't go out of range.
                if (array[_index].Contains(","))
                {
                    // Old labels are removed first, so repeated events never stack labels on the
                    // panel.
                    panEx.Controls.Clear();
                    //右键定义
                    if (array[_index].Split(',')[0].Length <= 0 && !(array[_index].Split(',')[1].Length > 0))
                    {
                      

                        // Reached only when both name and number are empty (slot ","). A
                        // placeholder label is shown that opens the slot for definition instead of
                        // dialing.
                        Label lblName = new Label();
                        lblName.AutoSize = true;
                        lblName.Cursor = Cursors.Hand;
                        lblName.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                        lblName.Location = new Point(19, 23);
                        lblName.ForeColor = Color.FromArgb(128, 128, 150);
                        lblName.Name = "Name" + _index;
                        lblName.Size = new Size(41, 12);
                        lblName.TabIndex = 0;
                        // English text is longer, so the label starts at x = 0 instead of 19.
                        if (FormLogin._Language == "English")
                        {
                            lblName.Location = new System.Drawing.Point(0, 23);
                            lblName.Text = "Right definition";
                        }
                        else
                        {
                            lblName.Text = "右键定义";
                        }


                        // The Tag here is the slot index, not a number. LblName_MouseClick gets
                        // the slot to edit, while LblName_Click is not wired and can't copy it
                        // into txtCall.
                        lblName.Tag = _index.ToString();
                        lblName.MouseClick += LblName_MouseClick;
                        panEx.Controls.Add(lblName); 
                    }
                    else
                    {


                        // Example: slot "Front desk,8001" gives a name label "Front desk" at the
                        // top and a number label "8001" below it. A slot ",8001" also lands here,
                        // with an empty name label.
                        Label lblName = new Label();
                        lblName.AutoSize = true;
                        lblName.Cursor = Cursors.Hand;
                        lblName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                        lblName.ForeColor = Color.FromArgb(0, 0, 139);
                        lblName.Location = new Point(3, 7);
                        lblName.Name = "Name" + _index;
                        lblName.Size = new Size(41, 12);
                        lblName.TabIndex = 0;
                        lblName.Text = array[_index].Split(',')[0];
                        // Both labels carry the number in Tag, so a click on either one fills
                        // txtCall with the same number.
                        lblName.Tag = array[_index].Split(',')[1];
                        lblName.Click += LblName_Click;
                        lblName.DoubleClick += LblName_DoubleClick;
                        panEx.Controls.Add(lblName);

                        // The number label uses the same click and double-click handlers as the
                        // name label, so either one can be used to dial.
                        Label lblNum = new Label();
                        lblNum.AutoSize = true;
                        lblNum.Cursor = Cursors.Hand;
                        lblNum.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                        lblNum.ForeColor = Color.FromArgb(0, 0, 139);
                        lblNum.Location = new Point(3, 28);
                        lblNum.Name = "Num" + _index;
                        lblNum.Size = new Size(41, 12);
                        lblNum.TabIndex = 1;
                        lblNum.Text = array[_index].Split(',')[1];
                        lblNum.Tag = array[_index].Split(',')[1];
                        lblNum.Click += LblName_Click;
                        lblNum.DoubleClick += LblName_DoubleClick;

                        panEx.Controls.Add(lblNum);
                    }
                }
            }
        }

        /// <summary>
        /// A double-click runs Set_txtCall and then CallNum, then returns focus to txtCall and
        /// empties it for the next entry. The click that comes first has already copied the label's
        /// number into txtCall.
        /// </summary>
        private void LblName_DoubleClick(object sender, EventArgs e)
        {
            Set_txtCall();
            CallNum();
            //设最后一个焦点为txtCall
            txtCall.Focus();
            txtCall.Text = "";
        }

        /// <summary>
        /// Copies the label's Tag, which holds the number, into txtCall without dialing. A label
        /// with a null Tag leaves txtCall unchanged.
        /// </summary>
        private void LblName_Click(object sender, EventArgs e)
        {
            Label _lb = (Label)sender;
            if (_lb.Tag != null)
            {
                txtCall.Text = _lb.Tag.ToString();
            }
        }

        /// <summary>
        /// Maps _index 0–9 to panFast1–panFast10. Any other value falls back to panFast1.
        /// </summary>
        private Panel GetPanel()
        {
            switch (_index)
            {
                case 0:
                    return panFast1;
                case 1:
                    return panFast2;
                case 2:
                    return panFast3;
                case 3:
                    return panFast4;
                case 4:
                    return panFast5;
                case 5:
                    return panFast6;
                case 6:
                    return panFast7;
                case 7:
                    return panFast8;
                case 8:
                    return panFast9;
                case 9:
                    return panFast10;
                default:
                    return panFast1;
            }

        }

        /// <summary>
        /// Same mapping as GetPanel(), but for an explicit index instead of the _index field.
        /// </summary>
        private Panel GetPanel(int index)
        {
            switch (index)
            {
                case 0:
                    return panFast1;
                case 1:
                    return panFast2;
                case 2:
                    return panFast3;
                case 3:
                    return panFast4;
                case 4:
                    return panFast5;
                case 5:
                    return panFast6;
                case 6:
                    return panFast7;
                case 7:
                    return panFast8;
                case 8:
                    return panFast9;
                case 9:
                    return panFast10;
                default:
                    return panFast1;
            }
        }
        /// <summary>
        /// Reads the "FastButton" config again on each click and puts the number of the slot named
        /// by the panel's Tag into txtCall. Unlike FormFastButton_FastEvent, it does not need
        /// exactly ten slots.
        /// </summary>
        private void btnFast1_Click(object sender, EventArgs e)
        {
            Panel lb = (Panel)sender;
            string btnStr = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("FastButton");
            string[] array = btnStr.Split('‖');
            // Bounds check on the slot index. Example: Tag "3" with only three slots (0–2) does
            // nothing.
            if (array.Length > Convert.ToInt32(lb.Tag))
            {
                if (array[Convert.ToInt32(lb.Tag)].Contains(","))
                {
                    txtCall.Text = array[Convert.ToInt32(lb.Tag)].Split(',')[1];
                }
            }
        }

        /// <summary>
        /// 已换房
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEhouses_Click(object sender, EventArgs e)
        {
            // Stops only when GetFJHM("") fails while rbLB is checked. With rbLB unchecked, the
            // dialog opens even if GetFJHM fails.
            if (!GetFJHM("") && rbLB.Checked)
            {
                return;
            }
            // A comma-containing _FJHMNUM is cleared before the dialog opens, so the exchange form
            // never starts from a multi-value selection.
            if (_FJHMNUM.Contains(","))
            {
                _FJHMNUM = "";
            }

            FormExchangeHouses form = new FormExchangeHouses(this,"1");
            form.ShowDialog();

            // After the modal dialog closes, every root node of tvDepartment is walked again with
            // an empty flag.
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "");
            }
        }
        #endregion

        #region //置忙
        /// <summary>
        /// Toggles this operator's extension in and out of the comma-separated BusyNumber config.
        /// It works only if the extension appears in ServiceNumber. The button text doubles as the
        /// state flag.
        /// </summary>
        private void btnBusy_Click(object sender, EventArgs e)
        {
            string _ServiceNumberStr = this.appConfigManager.GetModel("ServiceNumber");
            List<string> listServiceNumber = new List<string>();
            foreach (string model in _ServiceNumberStr.Split(','))
            {
                listServiceNumber.Add(model);
            }
            // The match is exact on each comma-separated entry of ServiceNumber, compared against
            // lblCallNumber.Text.
            if (listServiceNumber.Contains(lblCallNumber.Text))
            {
                string busyNumber = this.appConfigManager.GetModel("BusyNumber");

                if (FormLogin._Language == "English")
                {
                    if (btnBusy.Text == "Busy")
                    {
                        // Example: BusyNumber "8001" and extension "8002" give "8001,8002". The
                        // Replace in the other branch turns it back into "8001".
                        busyNumber += "," + lblCallNumber.Text;
                        btnBusy.Text = "Idle";
                    }
                    else
                    {
                        busyNumber = busyNumber.Replace("," + lblCallNumber.Text, "");
                        btnBusy.Text = "Busy";
                    }
                }
                else
                {
                    if (btnBusy.Text == "置忙")
                    {
                        busyNumber += "," + lblCallNumber.Text;
                        btnBusy.Text = "置闲";
                    }
                    else
                    {
                        busyNumber = busyNumber.Replace("," + lblCallNumber.Text, "");
                        
                        btnBusy.Text = "置忙";
                    }
                }
               
                // The new list is saved under the "BusyNumber" key. An empty strerr afterwards is
                // treated as success.
                AppConfig appConfig = new AppConfig();
                appConfig.ItemKey = "BusyNumber";
                appConfig.ItemValue = busyNumber;
                string strerr = "";
                appConfigManager.Update(appConfig, out strerr);

                // Blocks the UI thread for half a second between the config update and the
                // notification.
                Thread.Sleep(500);
                // The notification, image and state label change only if a TCP client exists and
                // the update reported no error. Otherwise only the failure message appears, though
                // the button text has already flipped.
                if (tcpBaseClient != null && strerr.Length <= 0)
                {
                    // Sends the new button text, that is the next action, as the service state.
                    tcpBaseClient.Send("&&service&&" + btnBusy.Text + "\r\n");


                    // The text now names the next action. "置忙" means the extension was just
                    // removed from BusyNumber and is shown as working. "置闲" means it was just
                    // added and is shown as resting.
                    if (btnBusy.Text == "置忙")
                    {

                        pictureBox1.BackgroundImage = global::HotelManagement.Properties.Resources.work;
                    
                        lblRYStates.Text = "工作状态";
                    }
                    else if (btnBusy.Text == "置闲")
                    {
                        pictureBox1.BackgroundImage = global::HotelManagement.Properties.Resources.off_work;
                        
                        lblRYStates.Text = "休息状态";
                    }

                    if (btnBusy.Text == "Busy")
                    {
                        pictureBox1.BackgroundImage = global::HotelManagement.Properties.Resources.work;
                       
                        lblRYStates.Text = "Working state";
                    }
                    else if (btnBusy.Text == "Idle")
                    {
                        pictureBox1.BackgroundImage = global::HotelManagement.Properties.Resources.off_work;

                        lblRYStates.Text = "Rest state";
                    }
                        // Shown for both languages once the message has been sent.
                        MessageClass.ShowMessages("设置成功");
                }
                else
                {
                    MessageClass.ShowMessages("设置失败");
                }
            }
            else
            {
                // The operator's extension is not in ServiceNumber, so nothing is changed or sent.
                MessageClass.ShowMessages("日服号码没有当前的分机");
            }
            // Logs the state label on every click, including the rejected and failed paths.
            LogWriter.Log.Error("当前状态：" +lblRYStates.Text);
           
        }
        #endregion

        private void panMenu_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Forces the four panels to repaint after a resize.
        /// </summary>
        private void FormMainOperator_SizeChanged(object sender, EventArgs e)
        {
            panMenu.Refresh();
            panCallInfo.Refresh();
            panCallStatus.Refresh();
            panCallMissed.Refresh();
        }

        /// <summary>
        /// 添加文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDepartment_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                // The context menu appears only on a right-click over a node whose Name is "-1",
                // and only while _treeNodeID is -1.
                TreeNode ht = tvDepartment.GetNodeAt(e.X, e.Y);
                if (ht != null && _treeNodeID == -1)
                {
                    if (ht.Name == "-1")
                    {
                        contextMenuStrip1.Show(this.tvDepartment, e.X, e.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the contacts editor modally, then reloads the grid so any edits show at once.
        /// </summary>
        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormContacts form = new FormContacts();
            form.ShowDialog();
            string condition = "";

            LoadData_Contacts(condition); 
        }

        /// <summary>
        /// Always limits rows to the logged-in user. The condition passed in is appended right
        /// after that clause with only a space between, so it must start with its own connector
        /// such as "and".
        /// </summary>
        private void LoadData_Contacts(string condition = "")
        {
            // Single quotes in the login name are doubled before it goes into the SQL literal. A
            // null LoginName becomes an empty string.
            condition = "UserName='" + (FormLogin.LoginName ?? "").Replace("'", "''") + "' " + condition;
            // RowNum_C is selected as an empty string so dgvContacts_CellFormatting can show a row
            // number in its place.
            dgvContacts.DataSource = contactsListManager.GetDataTable("'' as RowNum_C,ID,UserName,ContactName,CompanyName,DepartmentName,JobTitle,OfficePhone,MobilePhone,Mail,ReservedFile", condition);
        }

        private void dgvContacts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the displayed value changes, to the 1-based row index, while the cell data
            // stays empty. Example: the third row, RowIndex 2, shows 3.
            if (dgvContacts.Columns[e.ColumnIndex].Name == "RowNum_C" && dgvContacts.Rows[e.RowIndex].Cells["RowNum_C"] != null && dgvContacts.Rows[e.RowIndex].Cells["RowNum_C"].Value.ToString() == "")
            {
                e.Value = e.RowIndex + 1;    
            }
        }

        private void dgvContacts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored. Only the OfficePhone and MobilePhone
            // columns copy their value into txtCall, and a null cell leaves it unchanged.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dgvContacts.Columns[e.ColumnIndex].Name == "OfficePhone")
                {
                    if (dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value != null)
                    {
                        txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["OfficePhone"].Value.ToString();
                    }
                }
                else if (dgvContacts.Columns[e.ColumnIndex].Name == "MobilePhone")
                {
                    if (dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value != null)
                    {
                        txtCall.Text = dgvContacts.Rows[e.RowIndex].Cells["MobilePhone"].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Same dial sequence as LblName_DoubleClick, triggered from the panel background.
        /// </summary>
        private void panFast1_DoubleClick(object sender, EventArgs e)
        {
            Set_txtCall();
            CallNum();
            //设最后一个焦点为txtCall
            txtCall.Focus();
            txtCall.Text = "";
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            FormSoundSearchNew form = new FormSoundSearchNew();
            form.ShowDialog();
        }

        /// <summary>
        /// 外呼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCallOut_Click(object sender, EventArgs e)
        {
            // SetNum runs before CallNum. txtCall is emptied afterwards whatever the call outcome.
            SetNum();
             
            CallNum();


            //设最后一个焦点为txtCall
            txtCall.Focus();
            txtCall.Text = "";
        }


        /// <summary>
        /// 应答
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnswer_Click(object sender, EventArgs e)
        {
            AnswerPhone();
        }

        /// <summary>
        /// 挂机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHangup_Click(object sender, EventArgs e)
        {
            // The state label picks the hang-up path. In conference the phone gets a key sequence
            // first and CALLEND later, from a separate thread.
            if (lblCallStates.Text == "会议中")
            {
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=POUND;POUND", PhoneUserName, PhonePassWord);
                // A foreground thread delays CALLEND, so the UI thread is not blocked by the wait.
                ThreadStart start = new ThreadStart(OperateTimeRecordCallEND);
                Thread thread = new Thread(start);
                thread.Start();
            }
            else
            {
                // When the answer button shows "接听", an incoming call is waiting, so this handler
                // answers it instead of hanging up.
                if (btnCHandup.Text == "接听")
                {
                    AnswerPhone();
                }
                else
                {
                    // Takes the first entry that is either established or dialing out. CALLEND is
                    // sent only if one exists, and the number is logged first.
                    PhoneStateModel p = listPhoneState.Find(delegate(PhoneStateModel m) { return m.state == "已建立通话" || m.state == "外呼"; });
                    if (p != null)
                    {
                        CommMethod.LogWriteFunc("日志", "挂断电话:" + p.num, "话机操作日志");

                        CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=CALLEND", PhoneUserName, PhonePassWord);
                    }
                    txtCall.Focus();
                }
            }
            // txtCall is cleared on every path.
            txtCall.Text = "";
        }

        /// <summary>
        /// Runs on the thread started in btnHangup_Click. The 500 ms pause spaces the CALLEND key
        /// from the key sequence sent just before it.
        /// </summary>
        private void OperateTimeRecordCallEND()
        {
            Thread.Sleep(500);
            CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=CALLEND", PhoneUserName, PhonePassWord);
        }

        /// <summary>
        /// 转接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTransfer_Click(object sender, EventArgs e)
        {

            // Clears outerid, which btnRetrieve_Click later puts in its UnHold command.
            outerid = "";
            TransferMethod();
        }

        /// <summary>
        /// Sends a ConnectExt command from this extension (ExtensionNum config) to the number in
        /// txtCall, for the call shown in lblNowExt. It then marks the transfer in the label and in
        /// the call record.
        /// </summary>
        private void TransferMethod()
        {
            SetNum();
            // Nothing is sent for an empty or blank target, but focus and clearing still happen
            // below.
            if (txtCall.Text.Trim().Length > 0)
            {
                // The transfer needs a call that is both the current module call and established,
                // plus a live TCP client.
                PhoneStateModel p = listPhoneState.Find(delegate(PhoneStateModel m) { return m.moduleState == "当前通话" && m.state == "已建立通话"; });
                if (p != null && tcpBaseClient != null)
                {
                    string externNum = CommMethod.GetConfigValue("ExtensionNum");
                    // Command layout: "&&ConnectExt&&<own ext>|<target>|<current ext>" followed by
                    // CRLF. lblNowExt.Tag must be non-null here.
                    tcpBaseClient.Send("&&ConnectExt&&" + externNum + "|" + txtCall.Text + "|" + lblNowExt.Tag.ToString() + "\r\n");

                    lblCallStates.Text = "正在转接:" + txtCall.Tag.ToString() + "(" + getName(txtCall.Tag != null ? txtCall.Tag.ToString() : "") + ")";
                    // The Tag keeps the target number. btnRetrieve_Click needs it, together with
                    // the "正在转接" text, before it will retrieve.
                    lblCallStates.Tag = txtCall.Text;
                    //修改operatorCallRecord
                    try
                    {
                        if (!string.IsNullOrEmpty(p.call_id))
                        {
                            // The call id has its quotes doubled, and the newest record for the
                            // call (highest ID) is the one updated.
                            List<OperatorCallRecord> li = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", p.call_id.Replace("'", "''")));
                            if (li.Count > 0)
                            {
                                OperatorCallRecord model = li[0];
                                // Operations build up as a slash-separated history. Example: "取回"
                                // becomes "取回/咨询转" and an empty field becomes "咨询转".
                                if (string.IsNullOrEmpty(model.Operating))
                                {
                                    model.Operating = "咨询转";
                                }
                                else
                                {
                                    model.Operating += "/咨询转";
                                }

                                string errInfo = "";
                                // errInfo is not checked, and the Add below overwrites it.
                                operatorCallRecordManager.Update(model, out errInfo);


                                // Each transfer that reaches this point adds one traffic row with
                                // ConsultationCount 1 and the current time as text.
                                OperatorTraffic ot = new OperatorTraffic();
                                ot.JobNum = FormLogin.LoginName;
                                ot.TrueName = FormLogin.TrueName;
                                ot.ConsultationCount = 1;
                                ot.ReservedFile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                operatorTrafficManager.Add(ot, out errInfo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Record errors are only logged. The ConnectExt command has already gone
                        // out and is not undone.
                        LogWriter.Log.Error("修改咨询转operatorCallRecord出错："+ex.Message);
                    }
                }

            }
            // Focus returns to txtCall and it is emptied whether or not a transfer was sent.
            txtCall.Focus();
            txtCall.Text = "";
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRetrieve_Click(object sender, EventArgs e)
        {
            // Retrieve works only during a transfer started by TransferMethod. The label must
            // still contain "正在转接" and its Tag must hold the target.
            if (tcpBaseClient != null && listPhoneState.Count > 0 && lblCallStates.Text.Contains("正在转接") && lblCallStates.Tag != null)
            {
                string externNum = CommMethod.GetConfigValue("ExtensionNum");
                // UnHold command: own extension, outerid (cleared by btnTransfer_Click) and the
                // transfer target saved in lblCallStates.Tag.
                tcpBaseClient.Send("&&UnHold&&" + externNum + "|" + outerid + "|" + lblCallStates.Tag.ToString() + "\r\n");

                if (FormLogin._Language == "English")
                {
                    lblCallStates.Text = "calling";
                }
                else
                {
                    lblCallStates.Text = "通话中";
                }

                if (lblNowExt.Tag != null)
                {
                    // The record is updated for the established call on the current extension.
                    // Without one, the command is still sent and the label still resets, but
                    // nothing is logged.
                    PhoneStateModel p = listPhoneState.Find(delegate(PhoneStateModel m) { return m.num == lblNowExt.Tag.ToString() && m.state == "已建立通话"; });

                    if (p != null)
                    {
                        //修改operatorCallRecord
                        try
                        {
                            if (!string.IsNullOrEmpty(p.call_id))
                            {
                                List<OperatorCallRecord> li = operatorCallRecordManager.GetOperatorCallRecords(string.Format(" CallID='{0}' order by ID desc", p.call_id.Replace("'", "''")));
                                if (li.Count > 0)
                                {
                                    OperatorCallRecord model = li[0];
                                    if (string.IsNullOrEmpty(model.Operating))
                                    {
                                        // Same slash-separated history as the transfer path, here
                                        // adding "取回".
                                        model.Operating = "取回";
                                    }
                                    else
                                    {
                                        model.Operating += "/取回";
                                    }

                                    string errInfo = "";
                                    operatorCallRecordManager.Update(model, out errInfo);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriter.Log.Error("修改取回operatorCallRecord出错：" + ex.Message);
                        }

                        // Written only when a matching established call was found.
                        CommMethod.LogWriteFunc("日志", "取回："+ p.num, "按键操作日志");
                    }
                }
            }
            txtCall.Focus();
        }

        /// <summary>
        /// 保留
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHold_Click(object sender, EventArgs e)
        {
            if (lblNowExt.Tag != null)
            {
                // Holds the first call on the current extension that is not already on hold. The
                // phone is addressed by that call's call_id.
                PhoneStateModel p = listPhoneState.Find(delegate(PhoneStateModel m) { return m.num == lblNowExt.Tag.ToString() && m.state != "保持"; });
                if (p != null)
                {
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=HOLD:" + p.call_id, PhoneUserName, PhonePassWord);
                }

                // Focus moves only when lblNowExt.Tag is set. Unlike the dial buttons, txtCall is
                // not cleared.
                txtCall.Focus();
            }
        }

        /// <summary>
        /// 继续
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (lblNowExt.Tag != null)
            {
                // Mirror of btnHold_Click: resumes the first call on the current extension that is
                // in the hold state.
                PhoneStateModel p = listPhoneState.Find(delegate(PhoneStateModel m) { return m.num == lblNowExt.Tag.ToString() && m.state == "保持"; });

                if (p != null)
                {
                    CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=UNHOLD:" + p.call_id, PhoneUserName, PhonePassWord);
                }

                txtCall.Focus();
            }
        }

        /// <summary>
        /// 会议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConference_Click(object sender, EventArgs e)
        {
            // SetNum runs first. The conference needs a TCP client plus non-null txtCall.Tag and
            // lblNowExt.Tag.
            SetNum();
            if (tcpBaseClient != null && txtCall.Tag != null && lblNowExt.Tag != null)
            {
                // The flag is set before any reply arrives, so it records that a conference was
                // requested, not confirmed.
                _isConferenceSuccess = true;
                string externNum = CommMethod.GetConfigValue("ExtensionNum");
                // Same ConnectExt layout as a transfer. The step that follows is what makes it a
                // conference.
                tcpBaseClient.Send("&&ConnectExt&&" + externNum + "|" + txtCall.Text + "|" + lblNowExt.Tag.ToString() + "\r\n");

                // A background thread does the delayed label change, so it can't keep the process
                // alive on exit.
                Thread thread = new Thread(ThreadConference);
                thread.IsBackground = true;
                thread.Start();
            }
            txtCall.Focus();
            txtCall.Text = "";
        }

        /// <summary>
        /// Runs on a background thread so the 3000 ms wait does not freeze the form. The label
        /// changes to the conference state after the wait no matter how the ConnectExt request
        /// turned out; it is written on the UI thread through Invoke.
        /// </summary>
        private void ThreadConference()
        {
            Thread.Sleep(3000);
            this.Invoke(new Action(() =>
            {
            if (FormLogin._Language == "English")
            {
                lblCallStates.Text = "in meeting";
            }
            else
            {
                // btnHangup_Click looks for this exact text to choose its conference hang-up path.
                lblCallStates.Text = "会议中";
            }
            }));
        }

        /// <summary>
        /// 监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // When the ForcedHide config is exactly "true", this button does nothing at all, not
            // even the tree refresh.
            string _ForcedHide = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("ForcedHide");
            if (_ForcedHide == "true")
            {
                return;
            }

            if (txtCall.Text.Trim().Length > 0)
            {
                string extenNum = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("InsistCode");
                // Every "DN" in the InsistCode pattern becomes the typed number. Example: pattern
                // "*DN" with 8005 typed gives "*8005".
                extenNum = extenNum.Replace("DN", txtCall.Text);

              
                string _ServiceNumberStr = this.appConfigManager.GetModel("ServiceNumber");
                //外线分机不增加前缀号
                List<string> listServiceNumber = new List<string>();
                foreach (string model in _ServiceNumberStr.Split(','))
                {
                    listServiceNumber.Add(model);
                }

                // The built code, not the typed number, is checked against ServiceNumber. Only
                // when it is absent and the typed text has no comma does txtCall get replaced.
                // Otherwise the raw typed text is what gets sent.
                if (!listServiceNumber.Contains(extenNum))
                {                   
                    //不包含编组号码字符
                    if (!txtCall.Text.Contains(","))
                    {
                        string strPrefix = "";
                        if (_AttendantPrefix.Length > 0)
                        {
                            strPrefix = _AttendantPrefix + ",";
                        }
                        // A non-empty _AttendantPrefix p is joined with a comma. Example: "*8005"
                        // becomes "p,*8005".
                        extenNum = strPrefix + extenNum;


                        txtCall.Text = extenNum;
                    }

                }

               

                if (tcpBaseClient != null)
                {
                    // The third field is empty because this command names no current call, unlike
                    // a transfer.
                    tcpBaseClient.Send("&&ConnectExt&&" + lblCallNumber.Text + "|" + txtCall.Text + "|\r\n");
                }
            }
            //刷新
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                // Walks each root node with flag "1" to refresh the department tree.
                ErgodicTreeView(tn, "1");
            }
            txtCall.Focus();
            txtCall.Text = "";
        }

        /// <summary>
        /// 拆线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, EventArgs e)
        {

            // Same flow as btnInsert_Click, using the DemolitionsCode pattern instead of
            // InsistCode.
            string _ForcedHide = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("ForcedHide");
            if (_ForcedHide == "true")
            {
                return;
            }

            if (txtCall.Text.Trim().Length > 0)
            {
                string extenNum = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("DemolitionsCode");
                // "DN" is replaced with the typed number, as in btnInsert_Click.
                extenNum = extenNum.Replace("DN", txtCall.Text);

                string _ServiceNumberStr = this.appConfigManager.GetModel("ServiceNumber");
                //外线分机不增加前缀号
                List<string> listServiceNumber = new List<string>();
                foreach (string model in _ServiceNumberStr.Split(','))
                {
                    listServiceNumber.Add(model);
                }

                // As in btnInsert_Click, the prefix is added only when the built code is not a
                // service number and the typed text has no comma.
                if (!listServiceNumber.Contains(extenNum))
                {
                    //不包含编组号码字符
                    if (!txtCall.Text.Contains(","))
                    {
                        string strPrefix = "";
                        if (_AttendantPrefix.Length > 0)
                        {
                            strPrefix = _AttendantPrefix + ",";
                        }
                        extenNum = strPrefix + extenNum;

                        txtCall.Text = extenNum;
                    }

                }

                if (tcpBaseClient != null)
                {
                    // Sends from the operator's own extension with an empty third field.
                    tcpBaseClient.Send("&&ConnectExt&&" + lblCallNumber.Text + "|" + txtCall.Text + "|\r\n");
                }
            }

            //刷新
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
            
            txtCall.Focus();
            txtCall.Text = "";
        }

        #region//修改密码
        private void btnXiugai_Click(object sender, EventArgs e)
        {
            // Opens the password form modally, then refreshes the tree.
            FormUPPwd form = new FormUPPwd();
            form.ShowDialog();

            //刷新
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
        }
        #endregion

        #region//分机设置
        /// <summary>
        /// Opens the extension settings form for the current language and subscribes its Getlogin
        /// event. After the form closes, it reloads phone mode, own extension, phone address and
        /// credentials from config, so later phone requests use any saved changes.
        /// </summary>
        private void panel2_Click(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                FormExtConfigE form = new FormExtConfigE();
                form.Getlogin += FormExtConfigE_Getlogin;
                form.ShowDialog();
            }
            else
            {
                FormExtConfig form = new FormExtConfig();
                form.Getlogin += FormExtConfig_Getlogin;
                form.ShowDialog();
            }

            phoneMode = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("PhoneMode");

            //获取自己的分机号码
            lblCallNumber.Text = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("ExtensionNum");
            //获取ip地址端口号
            ipaddress = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("PhoneIPAddress");
            PhoneUserName = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("PhoneUserName");
            PhonePassWord = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("PhonePassWord");
        }

        private void FormExtConfig_Getlogin(string obj)
        {
            if (obj.Contains("亿联话机"))
            {
                // If the marker text is present, it is stripped and the rest is sent as a key
                // request, followed by a separate "X" key request. Messages without the marker are
                // ignored.
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + obj.Replace("亿联话机", ""), PhoneUserName, PhonePassWord);
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=X", PhoneUserName, PhonePassWord);

            }
        }

        private void FormExtConfigE_Getlogin(string obj)
        {
            if (obj.Contains("亿联话机"))
            {
                // Same behaviour as FormExtConfig_Getlogin, for the English form.
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=" + obj.Replace("亿联话机", ""), PhoneUserName, PhonePassWord);
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=X", PhoneUserName, PhonePassWord);

            }
        }

        #endregion

        /// <summary>
        /// 快捷键设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHotKey_Click(object sender, EventArgs e)
        {
            // Opens the hotkey editor modally, then refreshes the tree.
            FormHotKey form = new FormHotKey();
            form.ShowDialog();

            //刷新
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
        }

        /// <summary>
        /// 快捷键实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMainOperator_KeyDown(object sender, KeyEventArgs e)
        {

            // Maps the key to a name. A key outside this list leaves pressKey as it was, which may
            // be a modifier name saved by an earlier KeyDown or an empty string.
            if (e.KeyCode == Keys.F1)
            {
                pressKey = "F1";
            }
            else if (e.KeyCode == Keys.F2)
            {
                pressKey = "F2";
            }
            else if (e.KeyCode == Keys.F3)
            {
                pressKey = "F3";
            }
            else if (e.KeyCode == Keys.F4)
            {
                pressKey = "F4";
            }
            else if (e.KeyCode == Keys.F5)
            {
                pressKey = "F5";
            }
            else if (e.KeyCode == Keys.F6)
            {
                pressKey = "F6";
            }
            else if (e.KeyCode == Keys.F7)
            {
                pressKey = "F7";
            }
            else if (e.KeyCode == Keys.F8)
            {
                pressKey = "F8";
            }
            else if (e.KeyCode == Keys.F9)
            {
                pressKey = "F9";
            }
            else if (e.KeyCode == Keys.F10)
            {
                pressKey = "F10";
            }
            else if (e.KeyCode == Keys.Space)
            {
                pressKey = "Space";
            }
            else if (e.KeyCode == Keys.Escape)
            {
                pressKey = "Esc";
            }
            else if (e.KeyCode == Keys.Divide)
            {
                pressKey = "/";
            }
            else if (e.KeyCode == Keys.Multiply)
            {
                pressKey = "*";
            }
            else if (e.KeyCode == Keys.Subtract)
            {
                pressKey = "-";
            }
            else if (e.KeyCode == Keys.Add)
            {
                pressKey = "+";
            }
            else if (e.KeyCode == Keys.Enter)
            {
                pressKey = "Enter";
            }


            // Single-key hotkeys. "F" covers F1–F10. The other names are compared exactly, and
            // "Ctrl", "Alt" and "Shift" contain no capital F.
            if (pressKey.Contains("F") || pressKey == "Enter" || pressKey == "Space" || pressKey == "Esc" || pressKey == "/" || pressKey == "*" || pressKey == "-" || pressKey == "+")
            {
                // The first matching action wins. If two actions share a key, only the earlier one
                // in this chain runs.
                if (pressKey == _CallOut)
                {
                    btnCallOut_Click(null, null);
                }
                else if (pressKey == _CallAnswer)
                {
                    btnAnswer_Click(null, null);
                }
                else if (pressKey == _CallHangup)
                {
                    btnHangup_Click(null, null);
                }
                else if (pressKey == _CallTransfer)
                {
                    btnTransfer_Click(null, null);
                }
                else if (pressKey == _CallBusyTransfer)
                {
                    btnBusyTransfer_Click(null, null);
                }
                else if (pressKey == _CallRetrieve)
                {
                    btnRetrieve_Click(null, null);
                }
                else if (pressKey == _CallConference)
                {
                    btnConference_Click(null, null);
                }
                else if (pressKey == _CallHold)
                {
                    btnHold_Click(null, null);
                }
                else if (pressKey == _CallRestore)
                {
                    btnRestore_Click(null, null);
                }
                else if (pressKey == _CallIntrusion)
                {
                    btnInsert_Click(null, null);
                }
                else if (pressKey == _CallDemolitions)
                {
                    btnRemove_Click(null, null);
                }
                // After a single-key hotkey, all of txtCall is selected. Digits are not handled on
                // this path.
                txtCall.Select(0, txtCall.Text.Length);

            }
            else
            {


                // The first KeyDown of a held modifier only records "Ctrl", "Alt" or "Shift". The
                // next KeyDown, with pressKey set, builds "<modifier>+<KeyCode>". Example: Ctrl
                // held, then the 1 key gives "Ctrl+D1", which is compared with each configured
                // hotkey, and a match runs its button and returns.
                if (e.Modifiers == Keys.Control && !(pressKey.Length > 0))
                {
                    pressKey = "Ctrl";
                }
                else if (e.Modifiers == Keys.Alt && !(pressKey.Length > 0))
                {
                    pressKey = "Alt";
                }
                else if (e.Modifiers == Keys.Shift && !(pressKey.Length > 0))
                {
                    pressKey = "Shift";
                }
                else
                {
                    //快捷键设置
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallOut)
                    {
                        btnCallOut_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallAnswer)
                    {
                        btnAnswer_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallHangup)
                    {
                        btnHangup_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallTransfer)
                    {
                        btnTransfer_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallBusyTransfer)
                    {
                        btnBusyTransfer_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallRetrieve)
                    {
                        btnRetrieve_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallConference)
                    {
                        btnConference_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallHold)
                    {
                        btnHold_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallRestore)
                    {
                        btnRestore_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallIntrusion)
                    {
                        btnInsert_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }
                    if (pressKey + "+" + e.KeyCode.ToString() == _CallDemolitions)
                    {
                        btnRemove_Click(null, null);
                        txtCall.Select(0, txtCall.Text.Length);
                        return;
                    }

                }

                //数字键盘0~9
                string value = CommMethod.FilterSpecial(e.KeyCode.ToString());
                // The filtered key name is typed only if it is non-empty and occurs within
                // "0123456789". Combos that matched have already returned.
                if (value.Length > 0)
                {
                    if ("0123456789".Contains(value))
                    {
                        // Digits go to txtCall only when neither txtCall nor txtSearch has focus,
                        // so typing in those boxes is not doubled.
                        if (!txtCall.Focused && !txtSearch.Focused)
                        {

                            //设最后一个焦点为txtCall
                            txtCall.Focus();
                            txtCall.Text += value;

                            // Puts the caret after the new digit so further keys append.
                            txtCall.Select(txtCall.Text.Length, 0);
                        }
                    }
                }
            }
        }

        private void FormMainOperator_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key, modifier or not, clears the saved name, so a combo needs the
            // modifier to stay down until its second key.
            pressKey = "";
        }

        private void btnNightService_Click(object sender, EventArgs e)
        {
            FormNightService form = new FormNightService();
            // The night-service form reports back through formMainCheckIn_SendEvent while it is
            // open.
            form.SendEvent += formMainCheckIn_SendEvent;
            form.ShowDialog();

            // Refreshes the department tree after the dialog closes.
            foreach (TreeNode tn in tvDepartment.Nodes)
            {
                ErgodicTreeView(tn, "1");
            }
           
        }
    }
}
