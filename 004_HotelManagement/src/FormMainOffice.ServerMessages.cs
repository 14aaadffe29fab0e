/*
 * Handles the text messages that arrive over the TCP client connection, and the main office
 * window's own buttons, menus and grid, for a phone console. client_ReceiveEvent splits incoming
 * text into lines and passes each line to Work. Work matches marker substrings, updates the shared
 * listPhoneState, listExtensionStatus and call labels, and then redraws the call-state view on the
 * UI thread through HandleCallStateAll. Phone actions such as answer, hang up, key presses and
 * dialing are sent as HTTP GET requests with Basic authentication to the phone at ipaddress
 * through CreateGetHttpResponse. Other actions go back over tcpBaseClient as "&&...&&" commands
 * that end in CRLF. loadSearchData rebuilds the shared FormSearch._SearchData table, and its "E"
 * part only appends rows to the table that the "C" part creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;
using HotelManagement.Common;
using NPinyin;
using TcpBaseClient;

namespace HotelManagement
{
    public partial class FormMainOffice : Form
    {
        #region 加载搜索数据加载

        /// <summary>
        /// 加载搜索数据
        /// </summary>
        private void loadSearchData(string SearchType)
        {
            // The same row variable is reused for every new search row in both parts below.
            DataRow dr;
            // The "C" part replaces FormSearch._SearchData with a new table of nine text columns,
            // which drops any rows loaded earlier. The "E" part then appends to this table, so
            // with "CE" the contacts come first and the employees after them.
            if (SearchType.Contains("C"))
            {
                dtContactsDirectory = contactsDirectoryManager.GetDataTable("");
                FormSearch._SearchData = new DataTable();
                FormSearch._SearchData.Columns.Add("ExtensionNum");
                FormSearch._SearchData.Columns.Add("CallNumber");
                FormSearch._SearchData.Columns.Add("ContactName");
                FormSearch._SearchData.Columns.Add("CompanyName");
                FormSearch._SearchData.Columns.Add("DepartmentName");
                FormSearch._SearchData.Columns.Add("JobTitle");
                FormSearch._SearchData.Columns.Add("PinYin");
                FormSearch._SearchData.Columns.Add("DepartmentPinYin");
                FormSearch._SearchData.Columns.Add("JobTitlePinYin");
                // The column list is passed as the select text, with an empty filter. The result
                // is kept in _dtContactslist even when it is null.
                DataTable dtContactslist = contactsListManager.GetDataTable("'' as RowNum_C,ID,UserName,ContactName,CompanyName,DepartmentName," +
                    "OfficesName,JobTitle,OfficePhone,HomePhoneOne,HomePhoneTwo,MobilePhone,MobilePhoneTwo,MobilePhoneThree,MobilePhoneFour,PortraitureOne,PortraitureTwo," +
                                                                       "Mail,MobileEmail,WorkEmail,Address,Remarks,ReservedFile,ContactPinYin,DepartmentPinYin,JobTitlePinYin,ContactsDirectoryID", "");
                _dtContactslist = dtContactslist;
                if (dtContactslist != null)
                {
                    // Contacts are mapped onto the shared layout: OfficePhone becomes ExtensionNum
                    // and MobilePhone becomes CallNumber. This lets one search form show both
                    // contacts and employees.
                    foreach (DataRow dr1 in dtContactslist.Rows)
                    {
                        dr = FormSearch._SearchData.NewRow();
                        dr["ExtensionNum"] = dr1["OfficePhone"];
                        dr["CallNumber"] = dr1["MobilePhone"];
                        dr["ContactName"] = dr1["ContactName"];
                        dr["CompanyName"] = dr1["CompanyName"];
                        dr["DepartmentName"] = dr1["DepartmentName"];
                        dr["JobTitle"] = dr1["JobTitle"];
                        dr["PinYin"] = dr1["ContactPinYin"];
                        dr["DepartmentPinYin"] = dr1["DepartmentPinYin"];
                        dr["JobTitlePinYin"] = dr1["JobTitlePinYin"];
                        FormSearch._SearchData.Rows.Add(dr);
                    }

                }

            }
            if (SearchType.Contains("E"))
            {

                // Department initials are built by re-encoding the department name from UTF-8 to
                // GB2312. The initials are then taken with the same GB2312 encoding, so both calls
                // must use this one encoding object.
                Encoding gb2312 = Encoding.GetEncoding("GB2312");
                string PinyinStr;
                DataTable employeeTable = employeeManager.GetDataTable("");
                if (employeeTable != null)
                {
                    // _listEmployees keeps the same employees as models, alongside the search rows
                    // built from the table.
                    _listEmployees = employeeManager.DataTableToList(employeeTable);
                    List<Department> deptList = departmentManager.GetModelList("");
                    foreach (DataRow item1 in employeeTable.Rows)
                    {
                        dr = FormSearch._SearchData.NewRow();
                        dr["ExtensionNum"] = item1["ExtensionNum"];
                        dr["CallNumber"] = item1["CallNumber"];
                        dr["ContactName"] = item1["EmployeeName"];
                        dr["CompanyName"] = "";
                        // Each employee's department is looked up by DepartmentID in a list loaded
                        // once before the loop. When no department matches, DepartmentName and
                        // DepartmentPinYin are left unset in the row.
                        var item = deptList.Find(d => d.DepartmentID == Convert.ToInt32(item1["DepartmentID"]));
                        if (item != null)
                        {
                            dr["DepartmentName"] = item.DepartmentName;
                            // The character "长" is replaced by the letter Z before conversion, so
                            // it shows up as Z in the department initials.
                            PinyinStr = Pinyin.ConvertEncoding(item.DepartmentName.Replace("长", "Z"), Encoding.UTF8, gb2312);
                            dr["DepartmentPinYin"] = Pinyin.GetInitials(PinyinStr, gb2312);
                        }
                        // Employees have no job title or company here, so these columns are set to
                        // empty strings rather than left unset.
                        dr["JobTitle"] = "";
                        dr["PinYin"] = item1["PinYin"];
                        dr["JobTitlePinYin"] = "";
                        FormSearch._SearchData.Rows.Add(dr);
                    }
                }
            }
        }
        #endregion

        #region 手工开锁闲忙
        private void LblName_MouseClick(object sender, MouseEventArgs e)
        {

            // Only a right click reacts. The label's Tag holds its index, which is saved in _index
            // and passed to the dialog. FastEvent is routed to FormFastButton_FastEvent while the
            // dialog is open modally.
            if (e.Button == MouseButtons.Right)
            {
                Label lb = (Label)sender;
                _index = Convert.ToInt32(lb.Tag);
                FormFastButton ffb = new FormFastButton(_index);
                ffb.FastEvent += new Action<string>(FormFastButton_FastEvent);
                ffb.ShowDialog();
            }
        }
        #endregion

        #region 界面菜单中英文转换
        public void PagerControl(Control.ControlCollection ctls)
        {
            // Walks the control tree depth first and passes every control's Text through
            // CommMethod.LanguageMethod, so children of nested panels are translated as well.
            foreach (Control ctl in ctls)
            {

                ctl.Text = CommMethod.LanguageMethod(ctl.Text);

                if (ctl.Controls.Count > 0)
                {
                    PagerControl(ctl.Controls);
                }
            }
        }
        #endregion

        #region 会议管理
        public void loadMobil()
        {
            // The ping runs before Invoke, so a slow reply blocks only the calling thread. Invoke
            // waits, which means the status icon is set before the area dictionaries start
            // loading.
            bool reached = CommMethod.Ping(ipaddress);
            // The status strip is laid out by the UI thread, so it is changed there.
            this.Invoke((EventHandler)delegate
            {
                if (reached)
                {
                    tsslPBXState.ToolTipText = "正常";
                    // The normal-state icon is read from FormMainOperator's resources, not from
                    // this form's. The warning icon comes from the project resources.
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMainOperator));
                    tsslPBXState.Image = (Image)resources.GetObject("tsslPBXState.Image");

                }
                else
                {
                    tsslPBXState.ToolTipText = "异常";
                    tsslPBXState.Image = Properties.Resources.业务预警;

                }
            });
            //加载手机信息
            MobilareaManager mobilareaM = new MobilareaManager();

            // The mobile and landline area dictionaries load in turn. If either call throws, the
            // method stops and the department tree is not enabled below.
            mobilareaM.GetMobileDic();
            // All messages in this file, including normal status lines, are written at the
            // logger's Error level.
            LogWriter.Log.Error("手机信息库正常");

            //加载电话信息
            TelephoneareaManager telephoneareaM = new TelephoneareaManager();
            telephoneareaM.GetTelphoneDic();
            LogWriter.Log.Error("固话信息库正常");

            CallrecordManager callrecordM = new CallrecordManager();
            // The department tree is enabled only after both dictionaries have loaded without an
            // exception.
            tvDepartment.Enabled = true;
        }
        /// <summary>
        /// 加载会议管理分机
        /// </summary>
        private void loadNodeM()
        {
            // A new node is created and added at the end of the root nodes on every call, so
            // calling this twice gives two meeting nodes. Its Name is set to "-2".
            NodeM = new TreeNode();
            NodeM.NodeFont = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            NodeM.Name = "-2";
            // The node text follows FormLogin._Language. The trailing spaces are part of the text.
            if (FormLogin._Language == "English")
            {
                NodeM.Text = "Meeting Management    ";
            }
            else
            {
                NodeM.Text = "会议管理    ";
            }
            tvDepartment.Nodes.Add(NodeM);//部门加载
        }
        #endregion

        private void AntiHarassThread()
        {

        }
        #region 事件处理

        /// <summary>
        /// 设置当前分机的状态
        /// </summary>
        /// <param name="obj">obj 参：包含信息即分机号码和分机状态</param>
        private void SetStatus(object obj) {
            // obj is "number|text", for example "8001|Busy". The panel whose ExtensionNum is
            // "8001" has the label at that point set to "Busy". Input without "|" throws once a
            // matching panel is found.
            string str = obj.ToString();
            string[] num_far = str.Split('|');
            string number = num_far[0];
            List<TablePanel> tbls = _TablePanels;
            if (tbls != null)
            {
                TablePanel tbl = tbls.Find(t => t.ExtensionNum == number);
                if (tbl != null)
                {
                    Panel pan = tbl.Pan;
                    var controls = pan.Controls;
                    Point p = new Point(8, 62); //指定点
                    foreach (Control item in controls)
                    {
                        // The type check is exact, so subclasses of Label are skipped. Only the
                        // first label found at the given point is changed.
                        if (typeof(Label) == item.GetType())
                        {
                            Label blb = (Label)item;
                            if (blb.Location == p)
                            {
                                blb.Text = num_far[1];
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void client_ReceiveEvent(string command)
        {
            string serviceNum = appConfigManager.GetModel("ServiceNumber");
            string[] serNum = serviceNum.Split(',');
            // A message is handled only when the line number shown in lblCallNumber is one of the
            // comma-separated ServiceNumber values. Otherwise the whole message is dropped.
            if(serNum.Contains(lblCallNumber.Text.Trim()))
            {
                // Several commands can arrive in one message. For example,
                // "&Call&123\r\n&Bye&123\r\n" gives two Work calls in order, and blank lines are
                // skipped.
                string[] receiveStr = System.Text.RegularExpressions.Regex.Split(command, "\r\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                foreach (string item in receiveStr)
                {
                    if (!string.IsNullOrEmpty(item.Trim()))
                    {
                        Work(item.Trim());
                    }
                }
            }
        }


        private void Work(object obj)
        {
            try
            {
                // Markers are matched by substring, and the order of the branches decides which
                // handler wins. "&MissedBye&" does not contain "&Bye&", so it reaches its own
                // branch.
                string msg = obj.ToString();
                LogWriter.Log.Error("client_ReceiveEvent：" + msg);
                if (msg.Contains("&Call&") || msg.Contains("&Bye&"))
                {

                    // Both markers are removed, so "&Call&13800000000" gives "13800000000".
                    string callNumber = msg.Replace("&Call&", "").Replace("&Bye&", "");
                    // When btnBusy shows "置闲" or "Idle", which the log lines below call the busy
                    // state, a new call is only logged. A hang-up still runs handup. In both cases
                    // the method returns before the call-state view is redrawn.
                    if (btnBusy.Text == "置闲" || btnBusy.Text == "Idle")
                    {
                        if (msg.Contains("&Call&"))
                        {
                            LogWriter.Log.Error("接收到排队号码：" + callNumber + "；当前状态：置忙");
                        }
                        else if (msg.Contains("&Bye&"))
                        {

                            LogWriter.Log.Error("接收到挂断消息：" + callNumber + "；当前状态：置忙");
                            handup(callNumber);
                        }
                        return;
                    }
                    if (msg.Contains("&Call&"))
                    {
                        LogWriter.Log.Error("接收到排队号码：" + callNumber + "；当前状态：置闲");
                        // The caller is added to listPhoneState as queued, or the existing entry
                        // for that number is updated.
                        SetPhoneState(callNumber, "", "排队", "来电排队");

                        IntPtr foreground;
                        // GetForegroundWindow is a native call. If its library cannot be loaded,
                        // the application's own active form is used instead, or zero when none is
                        // active.
                        try { foreground = GetForegroundWindow(); } catch (DllNotFoundException) { foreground = Form.ActiveForm != null ? Form.ActiveForm.Handle : IntPtr.Zero; }
                        bool outside = false;
                        // Reading Handle makes a dialog's window if it has none yet, which is done on the UI thread.
                        button1.Invoke(new EventHandler(delegate { outside = foreground != this.Handle && foreground != _formSearch.Handle && foreground != _formCtrlF.Handle; }));
                        if (outside)
                        //如果弹窗的触发不是程序中的话
                        {
                            button1.Invoke(new EventHandler(delegate
                            {
                                // The incoming-call popup appears only when another program has
                                // the foreground. Its evFromShow event brings this window forward
                                // through FormPopupsIN_evFromShow.
                                FormPopupsIN fp = new FormPopupsIN(callNumber);
                                fp.evFromShow += new Action<string>(FormPopupsIN_evFromShow);
                                fp.Show();

                            }));
                        }
                    }
                    else if (msg.Contains("&Bye&"))
                    {
                        button1.Invoke(new EventHandler(delegate
                        {
                            // While a transfer is shown as in progress, lblCallStates.Tag holds
                            // the number being transferred. The hang-up is handled specially only
                            // when that number is the one that hung up.
                            if (lblCallStates.Text.Contains("正在转接"))
                            {
                                CommMethod.LogWriteFunc("日志", "this.lblCallStates.Tag:" + lblCallStates.Tag?.ToString(), "话机操作日志");
                                string zhuanjieflag = "";
                                if (lblCallStates.Tag != null && lblCallStates.Tag.ToString() == callNumber)
                                {
                                    // With no current extension in lblNowExt, the transfer is
                                    // dropped. The state goes back to idle and
                                    // "&&HangUp&&caller|line" is sent to the server.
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
                                        string myCallNo = CommMethod.GetConfigValue("ExtensionNum");
                                        //挂机前唤起通话
                                        tcpBaseClient.Send("&&UnHold&&" + myCallNo + "|" + outerid + "|" + lblCallStates.Tag.ToString() + "\r\n");
                                        zhuanjieflag = "1";

                                    }

                                }
                                // lblNowExt.Tag must be set here. CALLEND goes to the phone only
                                // when the hang-up is for the current extension and no resume
                                // command was sent above.
                                if (lblNowExt.Tag.ToString() == callNumber && zhuanjieflag.Length <= 0)
                                {
                                    CommMethod.LogWriteFunc("日志", "挂断电话:" + callNumber, "话机操作日志");
                                    FormMainOffice.CreateGetHttpResponse(("http://" + ipaddress + "/servlet?key=CALLEND"), PhoneUserName, PhonePassWord);
                                }
                            }
                        }));
                        // handup runs after the UI-thread block has finished, because Invoke waits
                        // for it.
                        handup(callNumber);
                    }

                    // Each branch that changes listPhoneState ends by redrawing through
                    // HandleCallStateAll on the UI thread, and waits until that is done.
                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);
                }
                else if (msg.Contains("&MissedBye&"))
                {
                    string num = msg.Replace("&MissedBye&", "");
                    // A missed-call entry is removed only while it is still marked "未接来电" for that
                    // exact number.
                    PhoneStateModel phone = listPhoneState.Find(p => p.moduleState == "未接来电" && p.num == num);
                    if (phone != null)
                    {
                        listPhoneState.Remove(phone);
                    }
                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);
                }
                else if (msg.Contains("&EMissed&"))
                {
                    string num = msg.Replace("&EMissed&", "");
                    // The number is marked as missed with the current time in HH:mm:ss form, for
                    // example "14:05:09".
                    SetPhoneState(num, "", "未接", "未接来电", DateTime.Now.ToString("HH:mm:ss"));
                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);
                }

                else if (msg.Contains("&outerANSWERED&"))
                {
                    // This is ignored while busy. During a transfer, the id that follows the
                    // marker is kept in outerid for a later resume command.
                    if (btnBusy.Text == "置闲" || btnBusy.Text == "Idle")
                    {
                        return;
                    }
                    if (lblCallStates.Text.Contains("正在转接"))
                    {
                        outerid = msg.Replace("&outerANSWERED&", "");
                    }

                    // _isConferenceSuccess works as a one-time flag. After the next answer, the
                    // conference command is sent once and the flag is cleared.
                    if (_isConferenceSuccess)
                    {
                        //多方通话
                        string myCallNo = CommMethod.GetConfigValue("ExtensionNum");
                        tcpBaseClient.Send("&&Conference&&" + myCallNo + "\r\n");
                        _isConferenceSuccess = false;
                    }
                }
                else if (msg.Contains("&visitorRING&"))
                {
                    if (btnBusy.Text == "置闲" || btnBusy.Text == "Idle")
                    {
                        return;
                    }
                    // visitorid keeps the id after the marker. While busy, it is left unchanged.
                    visitorid = msg.Replace("&visitorRING&", "");
                }
                else if (msg.Contains("&WaitCall&"))
                {
                    // The payload is "number,callid". With fewer than two fields the indexer
                    // throws, and the catch below logs it.
                    string[] arrayStr = msg.Replace("&WaitCall&", "").Split(',');
                    SetPhoneState(arrayStr[0], arrayStr[1], "等待", "待通话");
                    PhoneStateModel phone = listPhoneState.Find(p => p.num == arrayStr[0]);
                    if (phone != null)
                    {
                        phone.isCallWait = true;
                    }

                    operateCallState = new OperateCallState(HandleCallStateAll);
                    this.Invoke(operateCallState);
                }
                else if (msg.Contains("&ExtensionStatus&"))
                {
                    if (btnBusy.Text == "置闲" || btnBusy.Text == "Idle")
                    {
                        return;
                    }
                    // The payload is "extension,state". "通话中" adds the extension, so it can appear
                    // more than once, and any other state removes every copy of it.
                    string[] arrayStr = msg.Replace("&ExtensionStatus&", "").Split(',');
                    if (arrayStr[1] == "通话中")
                    {
                        listExtensionStatus.Add(arrayStr[0]);
                    }
                    else
                    {
                        listExtensionStatus.RemoveAll(ext => ext == arrayStr[0]);
                    }

                }
                else if (msg.Contains("&UpdateSearch&"))
                {
                    // The search data is rebuilt from both contacts and employees.
                    loadSearchData("CE");
                }
                else if (msg.Contains("&FZPWarning&"))
                {
                    // The payload is comma separated. The English dialog uses only the first
                    // field, the other dialog uses three fields and is marked "外线", so it needs at
                    // least three.
                    string[] arrayStr = msg.Replace("&FZPWarning&", "").Split(',');
                    if (FormLogin._Language == "English")
                    {
                        button1.Invoke(new EventHandler(delegate
                        {
                            FormAntiHarassE antiHarassE = new FormAntiHarassE(arrayStr[0]);
                            antiHarassE.Show();

                        }));
                    }
                    else
                    {
                        button1.Invoke(new EventHandler(delegate
                        {
                            FormAntiHarass antiHarass = new FormAntiHarass(arrayStr[0], arrayStr[1], arrayStr[2], "外线");
                            antiHarass.Show();

                        }));
                    }
                }
                else if (msg.Contains("&FSRWarning&"))
                {
                    // This is the same as the branch above, except that the three-field dialog is
                    // marked "内线".
                    string[] arrayStr = msg.Replace("&FSRWarning&", "").Split(',');
                    if (FormLogin._Language == "English")
                    {
                        button1.Invoke(new EventHandler(delegate
                        {
                            FormAntiHarassE antiHarassE = new FormAntiHarassE(arrayStr[0]);
                            antiHarassE.Show();

                        }));
                    }
                    else
                    {
                        button1.Invoke(new EventHandler(delegate
                        {
                            FormAntiHarass antiHarass = new FormAntiHarass(arrayStr[0], arrayStr[1], arrayStr[2], "内线");
                            antiHarass.Show();

                        }));
                    }
                }
                else
                {
                    // Messages with no known marker are passed unchanged to ReceiveEvent
                    // subscribers, if there are any.
                    if (ReceiveEvent != null)
                    {
                        ReceiveEvent(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. client_ReceiveEvent goes on with the remaining
                // lines, because each line calls Work separately.
                LogWriter.Log.Error("client_ReceiveEvent：" + ex.Message);
            }
        }
        private void OperateStateDelegateS(object str)
        {
            // str is "number,state", for example "8001,空闲". Any other number of fields is ignored.
            string str_1 = str.ToString();
            string[] arr = str_1.Split(',');
            if (arr.Length == 2)
            {
                string num = arr[0];
                string state = arr[1];
                string[] fastBtnA;
                fastBtnA = _FastButton.Split('‖');
                // _FastButton must split on '‖' into exactly 16 entries, one per fast-button
                // panel, or nothing changes.
                if (fastBtnA.Length == 16)
                {
                    if (num.Length > 0)
                    {
                        for (int i = 0; i < fastBtnA.Length; i++)
                        {
                            Panel panel = GetPanel(i);
                            if (fastBtnA[i].Contains(","))
                            {
                                // An entry is skipped when its first two comma fields are both
                                // empty, which means that button has no number set.
                                if (fastBtnA[i].Split(',')[0].Length <= 0 && fastBtnA[i].Split(',')[1].Length <= 0)
                                {
                                    continue;
                                }
                                // Label "Num" plus the index is searched only directly inside
                                // panel i. First throws if that panel has no such label.
                                Control c = panel.Controls.Find("Num" + i.ToString(), false).First();
                                Label lbl = c as Label;
                                if (lbl != null && lbl.Tag != null && lbl.Tag.ToString().Length > 0 && num == lbl.Tag.ToString())
                                {
                                    // A matching panel turns pink for "通话中" and light blue for
                                    // "空闲". Any other state leaves its colour unchanged.
                                    if (state == "通话中")
                                    {
                                        panel.BackColor = Color.Pink;
                                    }
                                    else if (state == "空闲")
                                    {
                                        panel.BackColor = Color.FromArgb(201, 218, 236);//201, 218, 236 浅蓝
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 判断窗体是否获得焦点
        /// </summary>
        /// <param name="asFormName">窗体Title</param>
        /// <returns></returns>
        private bool CheckFormIsOpen(string asFormName)
        {
            // asFormName is not used. The result is only whether this form itself has focus.
            return this.Focused;
        }

        /// <summary>
        /// 状态更改
        /// </summary>
        /// <param name="num">号码</param>
        /// <param name="callid">id</param>
        /// <param name="state">呼入</param>
        /// <param name="moduleState"> 未接（最上方的按钮显示）\呼入、去电...（左侧界面显示）</param>
        /// <param name="missedTime">时间 列表显示</param>
        private void SetPhoneState(string num, string callid, string state, string moduleState, string missedTime = "")
        {
            // Callers that update the list at the same time are serialised by locking on the list
            // itself.
            lock (listPhoneState)
            {
                // num can carry a department after "|". For example, "8001|Sales" stores "8001"
                // with NumberShow "(Sales)".
                string[] deptInfo = num.Split('|');
                num = deptInfo[0];
                string NumberShow = "";
                //带部门信息的号码
                if (deptInfo.Length > 1)
                {
                    NumberShow = "(" + deptInfo[1] + ")";
                }

                // There is one entry per number. An update keeps the old NumberShow, only new
                // entries get one, and missedTime becomes "" when it is not passed.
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
                    phone.NumberShow = NumberShow;
                    listPhoneState.Add(phone);
                }
            }
        }

        /// <summary>
        /// 删除状态列表   未接等不删除
        /// </summary>
        /// <param name="num">号码</param>
        private void DeletePhoneState(string num)
        {
            // Missed-call entries are kept so they stay listed until "&MissedBye&" removes them.
            PhoneStateModel phone = listPhoneState.Find(p => p.num == num && p.moduleState != "未接来电");
            if (phone != null)
            {
                listPhoneState.Remove(phone);
            }
        }
        /// <summary>
        /// 运行优先级置顶
        /// </summary>
        private void FormPopupsIN_evFromShow(string obj)
        {
            try
            {
                // ShowWindow and SetForegroundWindow are native calls. If their library cannot be
                // loaded, the catch restores and activates the form through WinForms instead.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    ShowWindow(this.Handle, 9);
                }
                SetForegroundWindow(this.Handle);
            }
            catch (DllNotFoundException)
            {
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
        }

        /// <summary>
        /// 挂断电话
        /// </summary>
        /// <param name="number">挂断号码</param>
        private void HangupPhone(string number)
        {
            // The number argument is not used for matching. Hang-up is sent only when some entry
            // is in state "已建立通话", and the text box is cleared in either case.
            PhoneStateModel phone = listPhoneState.Find(p => p.state == "已建立通话");
            if (phone != null)
            {
                CommMethod.LogWriteFunc("日志", "挂断分机:" + phone.num, "话机操作日志");
                CreateGetHttpResponse(("http://" + ipaddress + "/servlet?key=CALLEND"), PhoneUserName, PhonePassWord);
            }
            txtCall.Focus();
            txtCall.Text = "";
        }
        /// <summary>
        /// 往分机上发出通话的号码
        /// </summary>
        /// <param name="num"></param>
        private void OutCallNumber(string num)
        {
            // Each character is sent as its own key request, in order. For example, "801" sends
            // key=8, then key=0, then key=1, and each request waits for the phone's reply.
            char[] arr = num.ToCharArray();
            foreach (char item in arr)
            {
                FormMainOffice.CreateGetHttpResponse(("http://" + ipaddress + "/servlet?key=" + item), PhoneUserName, PhonePassWord);
            }
        }
        /// <summary>
        /// 到达叫醒时间
        /// </summary>
        private void Messages_Show()
        {
            // The "&Wake&" marker is removed from the last stored _command, and the rest is shown
            // in a modal popup.
            FormPopups fpu = new FormPopups(_command.Replace("&Wake&", ""));
            fpu.ShowDialog();
        }
        /// <summary>
        /// 连接异常
        /// </summary>
        private void client_exceptionEvent(Exception ex)
        {
            LogWriter.Log.Error("TCP Client出现异常");
            LogWriter.Log.Error(ex.Message);
            LogWriter.Log.Error(ex, new StackTrace(ex));
            // An exception and a disconnect both report "discon" to ReceiveEvent subscribers.
            if (ReceiveEvent != null)
            {
                ReceiveEvent("discon");
            }
        }
        /// <summary>
        /// 连接
        /// </summary>
        private void client_ConnectEvent(string command)
        {
            if (tcpBaseClient != null)
            {
                // On connect, this console registers by sending its configured extension number.
                tcpBaseClient.Send(
                ("&&ExtensionNum&&" + CommMethod.GetConfigValue("ExtensionNum") + "\r\n"));
            }
            LogWriter.Log.Error("TCP Client连接正常:" + command);
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        private void client_DisconnectEvent(string command)
        {
            LogWriter.Log.Error("TCP Client断开连接:" + command);
            if (ReceiveEvent != null)
            {
                ReceiveEvent("discon");
            }
        }
        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing needs two confirmations, and declining either one cancels the close.
            DialogResult hr = MessageClass.Confrim("是否确认退出", "提示", MessageBoxIcon.Question);
            if (hr == DialogResult.Yes)
            {
                FormExitConfrim fec = new FormExitConfrim(FormLogin.LoginName);
                if (fec.ShowDialog() == DialogResult.OK)
                {
                    // The worker threads are aborted, the timers disposed, the CTI link closed and
                    // the HTTP listener disposed, in that order. This happens before the processes
                    // are killed.
                    if (myThread != null)
                    {
                        myThread.Abort();
                        myThread = null;
                    }

                    if (myThreadM != null)
                    {
                        myThreadM.Abort();
                        myThreadM = null;
                    }
                    if (myThreadM_New != null)
                    {
                        myThreadM_New.Abort();
                        myThreadM_New = null;
                    }

                    if (myThreadM_A != null)
                    {
                        myThreadM_A.Abort();
                        myThreadM_A = null;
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
                    // Every process whose name contains "hotelmanagement", ignoring case, is
                    // killed, and this one can be among them. Processes that have exited or cannot
                    // be opened are skipped.
                    Process[] p = Process.GetProcesses();
                    foreach (Process pro in p)
                    {
                        try
                        {
                            if (pro.ProcessName.ToLower().Contains("hotelmanagement"))
                            {
                                pro.Kill();
                            }
                        }
                        catch (InvalidOperationException) { }
                        catch (Win32Exception) { }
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
        #endregion
        /// <summary>
        /// 单元格格式化
        /// </summary>
        private void dgvExtension_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                string n = dgvExtension.Columns[e.ColumnIndex].Name;
                if (n == "RowNum")
                {
                    // The row number continues across pages. For example, row index 0 on page 3
                    // with a page size of 20 shows 41.
                    e.Value = e.RowIndex + 1 + (pager.NowPageCount - 1) * pager.PageSize;
                }
                else if (n == "DND")
                {
                    // A DND value of "0" shows "Off" or "关". Any other value shows "On" or "开",
                    // depending on the language.
                    e.Value = e.Value.ToString() == "0" ? FormLogin._Language == "English" ? "Off" : "关" : FormLogin._Language == "English" ? "On" : "开";
                }
                else if (n == "部门名称")
                {
                    int deptid = 0;
                    if (dgvExtension.Rows[e.RowIndex].Cells["DepartmentID"].Value != null)
                    {
                        // An id that cannot be parsed becomes 0. When no department matches, the
                        // cell keeps its original value.
                        int.TryParse(dgvExtension.Rows[e.RowIndex].Cells["DepartmentID"].Value.ToString(), out deptid);
                        Department depmodel = _Departments.Find(d => d.DepartmentID == deptid);
                        if (depmodel != null)
                        {
                            e.Value = depmodel.DepartmentName;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 窗口激活
        /// </summary>
        private void FormMain_Activated(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 窗口断开
        /// </summary>
        private void FormMain_Deactivate(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 叫醒记录（入口 普通按钮）
        /// </summary>
        private void btnWakeRecord_Click(object sender, EventArgs e)
        {
            FormMainWakeRecord fw = new FormMainWakeRecord();
            fw.ShowDialog();
            #region     刷新状态
            // After the modal dialog closes, every root node is refreshed through ErgodicTreeView
            // with "1".
            foreach (TreeNode n in tvDepartment.Nodes)
            {
                ErgodicTreeView(n, "1");
            }
            #endregion
        }
        /// <summary>
        /// 修改等级
        /// </summary>
        private void btnUpdateGrade_Click(object sender, EventArgs e)
        {
            // The method stops early only when GetFJHM("true") fails while rbLB is checked. With
            // rbLB unchecked, the dialog always opens.
            if (!GetFJHM("true") && rbLB.Checked)
            {
                return;
            }
            FormMainUpdateGrade fug = new FormMainUpdateGrade(this);
            fug.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            fug.ShowDialog();
            // Here the tree is refreshed with "" rather than "1", unlike the other dialogs in this
            // file.
            foreach (TreeNode n in tvDepartment.Nodes)
            {
                ErgodicTreeView(n, "");
            }
            txtCall.Focus();
        }
        /// <summary>
        /// 黑名单
        /// </summary>
        private void btnBlacklist_Click(object sender, EventArgs e)
        {
            FormBlacklist fb = new FormBlacklist();
            fb.SendEvent += new Action<string>(formMainCheckIn_SendEvent);
            fb.ShowDialog();
            foreach (TreeNode n in tvDepartment.Nodes)
            {
                ErgodicTreeView(n, "1");
            }
            txtCall.Focus();
        }
        /// <summary>
        /// 显示或隐藏拨号盘
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // Each click flips the visibility of the dial pad, and the tree is refreshed after
            // every toggle.
            if (!panbohao.Visible)
            {
                panbohao.Visible = true;
            }
            else
            {
                panbohao.Visible = false;
            }
            foreach (TreeNode n in tvDepartment.Nodes)
            {
                ErgodicTreeView(n, "1");
            }
        }
        /// <summary>
        /// 拨号盘按键
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Each dial-pad button's Tag holds the key it adds to the end of txtCall.
            txtCall.Text += Convert.ToString(btn.Tag);
        }
        /// <summary>
        /// 关于
        /// </summary>
        private void btnGY_Click(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                FormAboutE faE = new FormAboutE();
                faE.ShowDialog();
            }
            else
            {
                FormAbout fa = new FormAbout();
                fa.ShowDialog();
            }
            txtCall.Focus();
        }
        #region 外呼
        /// <summary>
        /// 拨打号码
        /// </summary>
        private void CallNum()
        {
            if (txtCall.Text.Trim().Length > 0)
            {
                string num = txtCall.Text.Trim();
                // The URL carries the number to dial and an outgoing_uri of "line@OMIP". The line
                // comes from lblCallNumber and OMIP from the configuration.
                string str = "http://" + ipaddress + "/servlet?key=number=" + num + "&outgoing_uri=" + lblCallNumber.Text + "@" + CommMethod.GetConfigValue("OMIP");
                FormMainOffice.CreateGetHttpResponse(str, PhoneUserName, PhonePassWord);
                CommMethod.LogWriteFunc("日志", "外呼：" + txtCall.Text, "按键操作日志");
            }
        }

        /// <summary>
        /// 获取显示的检索框号码
        /// </summary>
        /// <returns></returns>
        private string GetCallName()
        {
            // The name is looked up from the raw number kept in Tag. Whether it was found is
            // ignored, and "" is returned when Tag is empty.
            if (txtCall.Tag != null)
            {
                bool blExist = false;
                return getName(txtCall.Tag.ToString(), ref blExist);
            }

            return "";
        }

        private void SetNum()
        {
            Set_txtCall();
        }
        /// <summary>
        /// 设置检索框上显示的号码
        /// </summary>
        private void Set_txtCall()
        {
            // Tag keeps the number as typed, and the text is rewritten into a dialing string. For
            // example, "13800000000" from a non-local area, with _CallOutNum "9", becomes
            // "9013800000000". With _AttendantPrefix "7" it becomes "7,9013800000000".
            if (txtCall.Text.Trim().Length > 0)
            {
                string serviceNumber = appConfigManager.GetModel("ServiceNumber");
                List<string> serviceList = new List<string>();
                string callNum;
                foreach (string item in serviceNumber.Split(','))
                {
                    serviceList.Add(item);
                }
                // A comma means the text was already rewritten. The typed number is then restored
                // from Tag before it is rebuilt.
                if (txtCall.Text.Contains(",") && txtCall.Tag != null)
                {
                    txtCall.Text = txtCall.Tag.ToString();
                }
                txtCall.Tag = txtCall.Text.Trim();
                callNum = txtCall.Text;
                // Service numbers are dialled exactly as typed.
                if (!serviceList.Contains(callNum))
                {
                    // Only 11-digit numbers that start with "1" are checked against the mobile
                    // area table. "0" is added when the area name does not contain _LocalAreaName,
                    // and the outside-line prefix is always added.
                    if (callNum.Substring(0, 1) == "1" && callNum.Length == 11)
                    {
                        Mobilarea area = mobilareaManager.GetModelByCallNum(callNum);
                        if (area != null && !area.AreaName.Contains(_LocalAreaName))
                        {
                            callNum = "0" + callNum;
                        }
                        callNum = _CallOutNum + callNum;
                    }
                    else if (callNum.Length >= 7)
                    {
                        callNum = _CallOutNum + callNum;
                    }
                    if (!txtCall.Text.Contains(","))
                    {
                        string prefix = "";
                        if (_AttendantPrefix.Length > 0)
                        {
                            prefix = _AttendantPrefix + ",";
                        }
                        callNum = prefix + callNum;
                        txtCall.Text = callNum;
                    }
                }
            }
        }
        /// <summary>
        /// 发送http请求
        /// </summary>
        /// <param name="url">网址</param>
        /// <param name="phoneUName">话机登录名</param>
        /// <param name="phoneUPwd">话机登录密码</param>
        public static void CreateGetHttpResponse(string url, string phoneUName, string phoneUPwd)
        {
            // A null or empty url throws before any request is made. Every later failure is only
            // logged, so callers never learn whether the phone acted.
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentNullException("url");
            }
            try
            {
                //构造一个http请求===============================================================
                CredentialCache credCache = new CredentialCache();
                //将凭据添加到凭据缓存中，同时配置身份验证模块搜索的Uri和身份验证类型
                credCache.Add(new Uri(url), "Basic", new NetworkCredential(phoneUName, phoneUPwd));

                // The Basic header is the "user:password" pair as ASCII bytes, Base64 encoded and
                // set directly. This means the very first request already carries the credentials.
                string authInfo = string.Format("{0}:{1}", phoneUName, phoneUPwd);//话机用户名密码
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(authInfo)));
                request.Method = "GET";
                request.ContentType = "text/html;charset=UTF-8";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                //获取响应内容=====================================================================
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("utf-8"));
                // The response body is read to the end and then discarded. Only the fact that the
                // request finished matters.
                string html = reader.ReadToEnd();
                reader.Close();
                stream.Close();
            }
            catch (Exception ex)
            {
                //写入错误日志
                LogWriter.Log.Error("请求话机报错："+ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// 接听电话
        /// </summary>
        private void AnswerPhone()
        {
            CommMethod.LogWriteFunc("日志", "点击接听", "按键操作日志");
            // The phone is answered only when some entry is in state "呼入", by sending the ENTER
            // key. The dial box is cleared and focus moves to search either way.
            PhoneStateModel phone = listPhoneState.Find(p => p.state == "呼入");
            if (phone != null)
            {
                FormMainOffice.CreateGetHttpResponse(("http://" + ipaddress + "/servlet?key=ENTER"), PhoneUserName, PhonePassWord);
                CommMethod.LogWriteFunc("日志", "接听：" + phone.num, "按键操作日志");
            }
            txtCall.Text = "";
            txtSearch.Focus();
        }
    }
}
