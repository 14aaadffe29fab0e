/*
 * Sets up the operator console when the form loads. It reads settings from two sources,
 * CommMethod.GetConfigValue and appConfigManager.GetModel, and writes defaults back for missing
 * keys. It fills the room-state filter, relabels controls when FormLogin._Language is "English",
 * builds ten speed-dial panels from the FastButton string, then starts timers, an HTTP listener
 * and worker threads. ConnectTcpServer and loadMobil run off the UI thread and use Invoke for
 * every control change. LoadDepartmentTree runs before the TCP thread starts, so
 * tvDepartment.SelectedNode is already set when the success path reads it. Incoming TCP text is
 * split into lines in client_ReceiveEvent and each non-blank line goes to Work.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using HotelManagement.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NPinyin;
using Microsoft.Win32;
namespace HotelManagement
{
    public partial class FormMainOperator : Form
    {
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The hidden button1 gets no handle by itself; Invoke needs it to reach this thread under Mono.
            IntPtr invokeHandle = button1.Handle;
            //默认显示所有房态
            cbExtType.Text = "分机:全部";

            // The printer settings are stored in fields here; this handler does not read them
            // again.
            _Printing = CommMethod.GetConfigValue("Printing");
            _PrintName = CommMethod.GetConfigValue("PrintName");

            #region 房态

            // Clearing first keeps the filter from holding duplicates if Load runs again. The list
            // is the "all" entry followed by each ';'-separated name from RoomStateName_Wineshop,
            // so "A;B" gives three items.
            cbRoomState.Items.Clear();
            cbRoomState.Items.Add("房态:全部");
            string _RoomStateName = appConfigManager.GetModel("RoomStateName_Wineshop");
            string[] RoomStateNamenFilter = _RoomStateName.Split(';');
            for (int i = 0; i < RoomStateNamenFilter.Length; i++)
            {
                cbRoomState.Items.Add(RoomStateNamenFilter[i].ToString());
            }
            // Setting Text to the first entry's caption selects the unfiltered view.
            cbRoomState.Text = "房态:全部";

            #endregion

            // The menu panel's width is recorded as it stands at load time, before any resizing.
            _panWidth = panMenu.Width;
            timerCallTime.Start();

            RecordingNum = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("RecordingNum");
            phoneMode = CommMethod.GetConfigValue("PhoneMode");

            #region 区域设置

            //本地区号
            String LocalAreaName = CommMethod.GetConfigValue("LocalAreaName");
            // A default area is written only when the key is missing or empty. _LocalAreaName is
            // read again further down and falls back to appConfigManager if it is still empty.
            if (string.IsNullOrEmpty(LocalAreaName))
            {
                TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.SetConfigValue("LocalAreaName", "北京");
            }

            #endregion

            #region 快速按钮

            // FastButton holds ten "name,number" pairs joined by '‖'. An empty value is replaced
            // by ten empty pairs: nine separators give ten "," segments.
            string strMyTable = CommMethod.GetConfigValue("FastButton");
            if (string.IsNullOrEmpty(strMyTable))
            {
                TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.SetConfigValue("FastButton", ",‖,‖,‖,‖,‖,‖,‖,‖,‖,");
                // The local copy is set to the same default, so the panel build below works on the
                // first run without reading the setting back.
                strMyTable = ",‖,‖,‖,‖,‖,‖,‖,‖,‖,";
            }
            _FastButton = strMyTable;
            #endregion

            // This label holds the operator's own extension. The busy check further down reads it.
            lblCallNumber.Text = CommMethod.GetConfigValue("ExtensionNum");
            _AttendantPrefix = appConfigManager.GetModel("AttendantPrefix");

            PBXConnection = appConfigManager.GetModel("WakePBXConnection");

            #region 配置页面信息
            // Brand and mode are copied into static fields. The local _TFJPBXBrand is still the
            // one compared in the brand branch further down.
            string _TFJPBXBrand = appConfigManager.GetModel("TFJPBXBrand");
            string _TFJPBXMode = appConfigManager.GetModel("TFJPBXMode");
            FormMainOperator._TFJPBXBrand = _TFJPBXBrand;
            FormMainOperator._TFJPBXMode = _TFJPBXMode;
            // These base captions come before the hotkey suffix appended further down, and
            // ForcedHide can blank them afterwards.
            btnInsert.Text = "强插";
            btnRemove.Text = "强拆";
            #endregion
            #region 设置语言
            //设置语言格式
            if (FormLogin._Language == "English")
            {
                // Only the English setting changes captions here. Any other language value keeps
                // the designer text.
                lblCallStates.Text = "In idle";
                编辑ToolStripMenuItem.Text = "Edit";
                修改密码ToolStripMenuItem.Text = "Change Password";
                快捷键ToolStripMenuItem.Text = "Phone";
                快捷键ToolStripMenuItem1.Text = "Hot Key";
                日夜服ToolStripMenuItem.Text = "DN Service";
                夜审ToolStripMenuItem.Text = "Night Trial";
                智能提示ToolStripMenuItem.Text = "Smart Tips";
                语言ToolStripMenuItem.Text = "Language";
                label2.Text = "Duration";
                btnShezhi.Image = global::HotelManagement.Properties.Resources.设置1;
                btnGY.Image = global::HotelManagement.Properties.Resources.关于1;
                Text = "Switch Communication Management System-Attendant";
                //多语言控件
                FormLogin.LoadAllControl(Controls, 0);

                label9.Location = new Point(25, -1);
                // Each grid column's Name is used directly as its English header.
                for (int i = 0; i < dgvExtension.ColumnCount; i++)
                {
                    dgvExtension.Columns[i].HeaderText = dgvExtension.Columns[i].Name;
                }
                for (int i = 0; i < dgvContacts.ColumnCount; i++)
                {
                    // Any column name containing "RowNum_C" is shown with that part shortened to
                    // "RowNum".
                    dgvContacts.Columns[i].HeaderText = dgvContacts.Columns[i].Name.Replace("RowNum_C", "RowNum");
                }
                rbLB.Text = "List Display ";
                rbLB.Font = new Font("Consolas", 9F);
                rbKZ.Text = "Block Display";
                rbKZ.Font = new Font("Consolas", 9F);
                button23.Font = new Font("Consolas", 9F);
                button5.Font = new Font("Consolas", 9F);
                button20.Font = new Font("Consolas", 9F);
                button7.Font = new Font("Consolas", 9F);
                button21.Font = new Font("Consolas", 9F);

                // label6 and label5 are given their full layout again so the two-line English
                // captions fit at fixed positions and sizes.
                label6.AutoSize = true;
                label6.Font = new Font("微软雅黑", 9, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                label6.ForeColor = System.Drawing.Color.FromArgb(76, 76, 76);
                label6.Location = new System.Drawing.Point(10, 11);
                label6.Name = "label6";
                label6.Size = new System.Drawing.Size(42, 42);
                label6.TabIndex = 0;
                label6.Text = "Speed\r\nButton";

                label5.AutoSize = true;
                label5.Font = new Font("微软雅黑", 9, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                label5.ForeColor = System.Drawing.Color.FromArgb(76, 76, 76);
                label5.Location = new System.Drawing.Point(11, 25);
                label5.Name = "label5";
                label5.Size = new System.Drawing.Size(42, 42);
                label5.TabIndex = 0;
                label5.Text = "Phone\r\nOperate";
            }
            #endregion

            #region 快捷键提示
            //快捷键
            btnCallOut.Text = btnCallOut.Text + "\r\n" + FormMainOperator._CallOut;
            // Each call button gets a second caption line showing its hotkey, taken from the
            // static shortcut fields.
            btnAnswer.Text = btnAnswer.Text + "\r\n" + FormMainOperator._CallAnswer;
            btnHangup.Text = btnHangup.Text + "\r\n" + FormMainOperator._CallHangup;
            btnTransfer.Text = btnTransfer.Text + "\r\n" + FormMainOperator._CallTransfer;
            btnBusyTransfer.Text = btnBusyTransfer.Text + "\r\n" + FormMainOperator._CallBusyTransfer;
            btnRetrieve.Text = btnRetrieve.Text + "\r\n" + FormMainOperator._CallRetrieve;
            btnHold.Text = btnHold.Text + "\r\n" + FormMainOperator._CallHold;
            btnRestore.Text = btnRestore.Text + "\r\n" + FormMainOperator._CallRestore;
            btnConference.Text = btnConference.Text + "\r\n" + FormMainOperator._CallConference;
            btnInsert.Text = btnInsert.Text + "\r\n" + FormMainOperator._CallIntrusion;
            btnRemove.Text = btnRemove.Text + "\r\n" + FormMainOperator._CallDemolitions;
            #endregion

            #region 设置左下脚 强插 强拆显示
            // Only the exact, case-sensitive value "true" blanks the two buttons. This removes
            // their captions and hotkey lines.
            string Stratum = CommMethod.GetConfigValue("ForcedHide");
            if (Stratum == "true")
            {
                btnInsert.Text = "";
                btnRemove.Text = "";
            }
            #endregion

            // The client is created on the UI thread, but its events are wired and it is connected
            // in ConnectTcpServer on a worker thread.
            tcpBaseClient = new TcpBaseClient.TcpBaseClient();
            _IsTransferPrompt = appConfigManager.GetModel("IsTransferPrompt");
            _IsAntiHarass = appConfigManager.GetModel("IsAntiHarass");

            #region 快捷按钮

            // Panels are built only when the string splits into exactly ten segments. With any
            // other count, no speed-dial labels are added.
            string[] strTable = strMyTable.Split('‖');
            if (strTable.Length == 10)
            {
                for (int i = 0; i < strTable.Length; i++)
                {
                    // _index is a field. It is set before GetPanel for each slot and reset to 0
                    // after the loop.
                    _index = i;

                    Panel pan = GetPanel();
                    // A segment without a comma gets its panel but no labels. With a comma
                    // present, index 1 of the split always exists.
                    if (strTable[_index].Contains(","))
                    {
                        // A slot is a placeholder only when both name and number are empty. If
                        // either part has text, it gets name and number labels.
                        if ((strTable[_index].Split(',')[0].Length <= 0) && !(strTable[_index].Split(',')[1].Length > 0))
                        {
                            Label lblNewName = new Label();
                            lblNewName.AutoSize = true;
                            lblNewName.Cursor = System.Windows.Forms.Cursors.Hand;
                            lblNewName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            lblNewName.Location = new System.Drawing.Point(19, 23);
                            lblNewName.ForeColor = System.Drawing.Color.FromArgb(128, 128, 150);
                            lblNewName.Name = "Name" + _index.ToString();
                            lblNewName.Size = new System.Drawing.Size(41, 12);
                            lblNewName.TabIndex = 0;

                            if (FormLogin._Language == "English")
                            {
                                lblNewName.Location = new Point(0, 23);
                                lblNewName.Text = "Right definition";
                            }
                            else
                            {
                                lblNewName.Text = "右键定义";
                            }
                            // The placeholder's Tag is the slot index as text. LblName_MouseClick
                            // converts it back to open the editor for that slot.
                            lblNewName.Tag = i.ToString();
                            lblNewName.MouseClick += new MouseEventHandler(LblName_MouseClick);
                            pan.Controls.Add(lblNewName);
                        }
                        else
                        {
                            Label lblNewName = new Label();
                            lblNewName.AutoSize = true;
                            lblNewName.Cursor = System.Windows.Forms.Cursors.Hand;
                            lblNewName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            lblNewName.Location = new System.Drawing.Point(3, 7);
                            lblNewName.ForeColor = System.Drawing.Color.FromArgb(0, 0, 139);
                            lblNewName.Name = "Name" + _index.ToString();
                            lblNewName.Size = new System.Drawing.Size(41, 12);
                            lblNewName.TabIndex = 0;
                            // Only the first two comma parts are used. For "Front desk,8001" the
                            // labels read "Front desk" and "8001", and both carry "8001" in Tag
                            // for the click handlers.
                            lblNewName.Text = strTable[_index].Split(',')[0];
                            lblNewName.Tag = strTable[_index].Split(',')[1];
                            // Click and DoubleClick on either label go to the same handlers, which
                            // can read the number from Tag.
                            lblNewName.Click += new EventHandler(LblName_Click);
                            lblNewName.DoubleClick += new EventHandler(LblName_DoubleClick);
                            pan.Controls.Add(lblNewName);

                            Label lblNewNum = new Label();
                            lblNewNum.AutoSize = true;
                            lblNewNum.Cursor = System.Windows.Forms.Cursors.Hand;
                            lblNewNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            lblNewNum.ForeColor = System.Drawing.Color.FromArgb(0, 0, 139);
                            lblNewNum.Location = new System.Drawing.Point(3, 28);
                            lblNewNum.Name = "Num" + _index.ToString();
                            lblNewNum.Size = new System.Drawing.Size(41, 12);
                            lblNewNum.TabIndex = 1;
                            lblNewNum.Text = strTable[_index].Split(',')[1];
                            lblNewNum.Tag = strTable[_index].Split(',')[1];
                            lblNewNum.Click += new EventHandler(LblName_Click);
                            lblNewNum.DoubleClick += new EventHandler(LblName_DoubleClick);
                            pan.Controls.Add(lblNewNum);
                        }
                    }
                }

            }
            // Resetting _index leaves no slot selected once the build loop ends.
            _index = 0;

            #endregion

            // 设置为可接收键盘事件
            this.KeyPreview = true;
            // The configured area, possibly the default written above, takes precedence over the
            // appConfigManager value.
            _LocalAreaName = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("LocalAreaName");
            if (String.IsNullOrEmpty(_LocalAreaName))
            {
                _LocalAreaName = appConfigManager.GetModel("LocalAreaName");
            }
            // Each pager SetEvent reloads the block view through GetLoadK.
            pager.SetEvent += Pager_SetEvent;

            #region 右下脚公司授权提示信息
            toolStripStatusLabel4.Alignment = ToolStripItemAlignment.Right;

            // The authorization code is read as comma-separated fields. It needs at least eight:
            // field 3 is the company shown, field 6 is compared with the trial literal, and field
            // 7 is the expiry shown. With fewer than eight fields, the status label is left
            // unchanged.
            string[] CorpNameFormat = FormLogin.AuthorizationCode.Split(',');
            if (CorpNameFormat.Length >= 8)
            {
                if (FormLogin._Language == "English")
                {
                    toolStripStatusLabel4.Text = "Authorized Customer：" + CorpNameFormat[3] + " Authorized";
                }
                else
                {
                    toolStripStatusLabel4.Text = "授权公司：" + CorpNameFormat[3] + "已授权";
                }
                // Only an exact match on the trial literal gives the trial wording. Every other
                // value is shown as the formal version.
                if (CorpNameFormat[6] == "试用版")
                {
                    if (FormLogin._Language == "English")
                    {
                        toolStripStatusLabel4.Text += "，Version: tryout, tryout expire：" + CorpNameFormat[7];
                    }
                    else
                    {
                        toolStripStatusLabel4.Text += "，版本类型：试用版，试用到期时间：" + CorpNameFormat[7];
                    }
                }
                else
                {
                    if (FormLogin._Language == "English")
                    {
                        toolStripStatusLabel4.Text += "，Version：formal，Service expired：" + CorpNameFormat[7];
                    }
                    else
                    {
                        toolStripStatusLabel4.Text += "，版本类型：正式版(永久使用)，维保服务到期时间：" + CorpNameFormat[7];
                    }
                }
            }
            #endregion

            #region 设置上班状态 语音提示
            timer1.Start();
            #endregion

            #region 华为操作
            // The SDK object is created only for this exact brand string and only when
            // IPAddressPort is configured. Otherwise _HUAWEIUCeSDK keeps its prior value, which
            // the WakePBXConnection block checks for null.
            if (_TFJPBXBrand == "华为")
            {
                string IPAddressPort = CommMethod.GetConfigValue("IPAddressPort");
                if (!string.IsNullOrEmpty(IPAddressPort))
                {
                    _HUAWEIUCeSDK = new HotelManagement.Common.HUAWEIUCeSDK();
                    _HUAWEIUCeSDK.VersionNumber = CommMethod.GetConfigValue("VersionNumber");
                    _HUAWEIUCeSDK.IPAddressPort = CommMethod.GetConfigValue("IPAddressPort");
                    _HUAWEIUCeSDK.UserName = CommMethod.GetConfigValue("UserName");
                    _HUAWEIUCeSDK.PassWord = CommMethod.GetConfigValue("PassWord");
                    _HUAWEIUCeSDK.GwIp = CommMethod.GetConfigValue("GwIp");
                    _HUAWEIUCeSDK.AccountId = "1000";
                    // All connection properties are assigned before Initialization is called.
                    _HUAWEIUCeSDK.Initialization();

                    // ThreadMethod starts on a background thread with a null argument, so it does
                    // not hold the process open on exit.
                    ParameterizedThreadStart ts = new ParameterizedThreadStart(ThreadMethod);
                    myThread = new Thread(ts);
                    myThread.IsBackground = true;
                    object threadData = null;
                    myThread.Start(threadData);
                }
            }
            #endregion

            string btnBusyToolTipText = appConfigManager.GetModel("BusyNumber");
            // BusyNumber is searched for a comma followed by this extension. A match means the
            // operator starts busy, so the button offers the idle action instead.
            if (btnBusyToolTipText.Contains("," + lblCallNumber.Text))
            {
                if (FormLogin._Language == "English")
                {
                    btnBusy.Text = "Idle";
                }
                else
                {
                    btnBusy.Text = "置闲";
                }
            }

            //设置工作与休息状态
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
                lblRYStates.Text = "Working";
            }
            else if (btnBusy.Text == "Idle")
            {
                pictureBox1.BackgroundImage = global::HotelManagement.Properties.Resources.off_work;
                lblRYStates.Text = "Rest";
            }

            //自动化接口
            string HttpListenerUrl = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("HttpListenerUrl");
            // With no configured URL, the first IPv4 address of this host is used on port 39671,
            // and the result is saved for later runs.
            if (string.IsNullOrEmpty(HttpListenerUrl))
            {
                string hostname = Dns.GetHostName();
                IPAddress[] addressList = Dns.GetHostAddresses(hostname);
                string _IPAddress = "";
                foreach (IPAddress _ip in addressList)
                {
                    if (_ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        _IPAddress = _ip.ToString();
                        break;
                    }
                }
                HttpListenerUrl = string.Format("http://{0}:39671/", _IPAddress);
                TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.SetConfigValue("HttpListenerUrl", HttpListenerUrl);
            }
            // Handlers are attached before StartListen so the first request or error is not
            // missed.
            httpListernerUrl.ReceiveEvent += new TELSALIA.BillCommon.BusinessLogic.Common.HttpListernerUrl.ReceiveDelegate(server_ReceiveEvent);
            httpListernerUrl.ExceptionEvent += new Action<System.Exception>(server_ExceptionEvent);
            httpListernerUrl.ConnectEvent += new Action<string>(server_ConnectEvent);
            httpListernerUrl.StartListen(HttpListenerUrl);
            // ACount is integer division of the primary screen height by 135; for example, 1080
            // gives 8.
            ACount = (Screen.PrimaryScreen.Bounds.Height / 135);
            // The tree is built before the TCP thread starts, because that thread's success path
            // reads tvDepartment.SelectedNode.
            LoadDepartmentTree();

            // Connecting on a separate thread lets the form finish loading while the TCP server is
            // reached.
            Thread tcpThread = new Thread(new ThreadStart(ConnectTcpServer));
            tcpThread.IsBackground = true;
            tcpThread.Start();

            // This value is used only with exactly four comma fields: field 0 is the host, field 1
            // the OM port for the SDK, and fields 2 and 3 are passed to CommMethod.Connect with
            // the host.
            string WakePBXConnection = appConfigManager.GetModel("WakePBXConnection");
            if (!string.IsNullOrEmpty(WakePBXConnection))
            {
                string[] tempPBXConnection = WakePBXConnection.Split(',');
                if (tempPBXConnection.Length == 4)
                {
                    if (_HUAWEIUCeSDK != null)
                    {
                        _HUAWEIUCeSDK.IpAddressOM = tempPBXConnection[0];
                        _HUAWEIUCeSDK.PortOM = tempPBXConnection[1];
                    }
                    CommMethod.Connect(tempPBXConnection[0], tempPBXConnection[2], tempPBXConnection[3]);
                }
            }

            #region 话务员
            //话务员
            string hw = CommMethod.GetConfigValue("ExtensionNum");
            // The status label shows the extension, then "/name". The name comes from
            // FormLogin.TrueName unless that is empty or "admin", and otherwise from getName for
            // the extension if it returns text.
            if (FormLogin._Language == "English")
            {
                toolStripStatusLabel1.Text = "Operator：" + hw;
                if (!string.IsNullOrEmpty(hw))
                {
                    string TrueName = FormLogin.TrueName;
                    if (TrueName.Length > 0 && TrueName != "admin")
                    {
                        toolStripStatusLabel1.Text = "Operator：" + hw + "/" + TrueName;

                    }
                    else
                    {
                        if (getName(hw).Length > 0)
                        {
                            toolStripStatusLabel1.Text = "Operator：" + hw + "/" + getName(hw);
                        }
                    }
                }
                toolStripStatusLabel8.Text = "Phone Status:";
                // Only the exact Chinese normal text becomes "normal". Anything else, including an
                // empty tooltip, is shown as "abnormal".
                tsslPBXState.ToolTipText = tsslPBXState.ToolTipText == "正常" ? "normal" : "abnormal";

                toolStripStatusLabel11.Text = "Server Status";
                tsslServerState.ToolTipText = tsslServerState.ToolTipText == "正常" ? "normal" : "abnormal";
            }
            else
            {
                toolStripStatusLabel1.Text = "话务员：" + hw;
                if (!string.IsNullOrEmpty(hw))
                {
                    string TrueName = FormLogin.TrueName;
                    if (TrueName.Length > 0 && TrueName != "admin")
                    {
                        toolStripStatusLabel1.Text = "话务员：" + hw + "/" + TrueName;

                    }
                    else
                    {
                        if (getName(hw).Length > 0)
                        {
                            toolStripStatusLabel1.Text = "话务员：" + hw + "/" + getName(hw);
                        }
                    }
                }
            }
            #endregion
            #region 主界面外线翎
            // The caller number comes from the first trunk whose TrunkPort matches the literal in
            // the filter. With no such trunk, _CallOutNum keeps its prior value.
            var _Trunks = new TrunkManager().GetModelList("TrunkPort='空'");
            if (_Trunks != null && _Trunks.Count > 0)
            {
                _CallOutNum = _Trunks[0].CallOutNum;
            }
            #endregion

            // The PBX ping and the phone-area dictionaries load on a named worker thread instead
            // of blocking Load.
            Thread FormLoadMobil = new Thread(loadMobil);
            FormLoadMobil.Name = "Mobil Thread";
            FormLoadMobil.Start();
            // The request goes out only when ipaddress is set, and it uses the phone credentials.
            if (ipaddress.Length > 0)
            {

                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=X", PhoneUserName, PhonePassWord);
            }

        }
        //连接TCP
        private void ConnectTcpServer()
        {
            // The handlers are wired before Init so connect and disconnect events raised during
            // connection are delivered.
            tcpBaseClient.ReceiveEvent += new TcpBaseClient.TcpBaseClient.ReceiveDelegate(client_ReceiveEvent);
            tcpBaseClient.exceptionEvent += new TcpBaseClient.TcpBaseClient.ExceptionDelegate(client_exceptionEvent);
            tcpBaseClient.ConnectEvent += new TcpBaseClient.TcpBaseClient.ReceiveDelegate(client_ConnectEvent);
            tcpBaseClient.DisconnectEvent += new TcpBaseClient.TcpBaseClient.ReceiveDelegate(client_DisconnectEvent);
            // When TCPPort is empty, port 0 is passed to Init.
            int tcpPort = 0;
            string tcpPortStr = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("TCPPort");
            if (!string.IsNullOrEmpty(tcpPortStr))
            {
                tcpPort = Convert.ToInt32(tcpPortStr);
            }
            // Init returning 0 is the only success path. Any other result disables the
            // connection-dependent controls.
            if (tcpBaseClient.Init(null, TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("TCPIP"), tcpPort, Encoding.UTF8) == 0)
            {
                // The controls are set on the UI thread, which may still be laying out the form.
                this.Invoke((EventHandler)delegate
                {
                    // Controls are enabled before receiving starts, so the replies handled through
                    // Work find them usable.
                    JDControlState(true);

                    tcpBaseClient.StartReceive(2048);
                    // "-1" is the personal contacts root built in LoadDepartmentTree. When it is selected, both
                    // display toggles are disabled instead of loading the block view.
                    if (tvDepartment.SelectedNode.Name != "-1")
                    {
                        // The handler is called directly with null arguments to load the block
                        // view for the selected department.
                        rbKZ_CheckedChanged(null, null);
                    }
                    else
                    {
                        rbLB.Enabled = false;
                        rbKZ.Enabled = false;
                    }
                });
            }
            else
            {
                // The failure path also goes through Invoke, because this method runs on the
                // worker thread.
                this.Invoke((EventHandler)delegate { JDControlState(false); });
            }
        }

        //连接树按钮
        private void LoadDepartmentTree()
        {
            // Clearing first lets the tree be rebuilt without duplicate roots.
            tvDepartment.Nodes.Clear();
            //通讯录排序方式
            string DirectoryIndex = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("DirectoryIndex");
            // "0" puts the personal root first and selects it. Any other value, including empty,
            // puts the corporate root first and selects that instead.
            if (DirectoryIndex == "0")
            {
                TreeNode rootAddress = new TreeNode();
                rootAddress.NodeFont = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                rootAddress.Name = "-1";
                if (FormLogin._Language == "English")
                {
                    rootAddress.Text = "ContactsList    ";
                }
                else
                {
                    rootAddress.Text = "个人通讯录    ";
                }

                tvDepartment.Nodes.Add(rootAddress);

                TreeNode root = new TreeNode();
                root.NodeFont = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                root.Name = "0";

                if (FormLogin._Language == "English")
                {
                    root.Text = "Corporate Directory    ";
                }
                else
                {
                    root.Text = "企业通讯录    ";
                }
                tvDepartment.Nodes.Add(root);

                // Departments are filtered on LimitPercent=1 and attached under the corporate root
                // starting from parent id 0.
                DataTable dt = departmentManager.GetDataTable_New(" LimitPercent=1 ");
                AddTree(0, root, dt);
                tvDepartment.SelectedNode = rootAddress;
                // The selected root is also given a highlight colour directly on the node.
                tvDepartment.SelectedNode.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            }
            else
            {
                TreeNode root = new TreeNode();
                root.NodeFont = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                root.Name = "0";

                if (FormLogin._Language == "English")
                {
                    root.Text = "Corporate Directory    ";
                }
                else
                {
                    root.Text = "企业通讯录    ";
                }
                tvDepartment.Nodes.Add(root);

                DataTable dt = departmentManager.GetDataTable_New(" LimitPercent=1 ");
                AddTree(0, root, dt);

                TreeNode rootAddress = new TreeNode();
                rootAddress.NodeFont = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                rootAddress.Name = "-1";
                if (FormLogin._Language == "English")
                {
                    rootAddress.Text = "ContactsList    ";
                }
                else
                {
                    rootAddress.Text = "个人通讯录    ";
                }

                tvDepartment.Nodes.Add(rootAddress);
                tvDepartment.SelectedNode = root;
                tvDepartment.SelectedNode.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            }
        }

        #region 拨打电话 鼠标右键 定义

        /// <summary>
        /// 弹出菜单 右键定义
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblName_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button opens the editor. Left clicks on a placeholder do nothing
            // here.
            if (e.Button == MouseButtons.Right)
            {
                Label lblText = (Label)sender;

                // The clicked label's Tag holds the slot index; it is stored in _index and passed
                // to the dialog.
                _index = Convert.ToInt32(lblText.Tag);
                FormFastButton formFastButton = new FormFastButton(_index);
                // The event is wired before ShowDialog, so the edited value reaches
                // FormFastButton_FastEvent while the modal dialog is open.
                formFastButton.FastEvent += new Action<String>(FormFastButton_FastEvent);
                formFastButton.ShowDialog();
            }
        }
        #endregion

        #region 多语言
        /// <summary>
        ///    多语言
        /// </summary>
        /// <param name="ctls"></param>
        public void PagerControl(Control.ControlCollection ctls)
        {
            // Every control's Text is passed through CommMethod.LanguageMethod, recursing
            // depth-first into child controls.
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

        public void loadMobil()
        {
            #region 加载运行监控 客服坐席和员工资料
            //运行监控界面数据绑定服务器状态
            bool reached = TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.Ping(ipaddress);
            // The status strip is laid out by the UI thread, so it is changed there.
            this.Invoke((EventHandler)delegate
            {
                if (reached)
                {
                    tsslPBXState.ToolTipText = "正常";
                    // When the PBX is reachable, the icon is reloaded from the form's designer
                    // resources, undoing any earlier warning image.
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMainOperator));
                    this.tsslPBXState.Image = ((System.Drawing.Image)(resources.GetObject("tsslPBXState.Image")));
                }
                else
                {
                    tsslPBXState.ToolTipText = "异常";
                    this.tsslPBXState.Image = global::HotelManagement.Properties.Resources.业务预警;
                }
            });
            #endregion

            #region 加载手机信息库和固话信息
            MobilareaManager _MobilareaManager = new MobilareaManager();
            // The mobile and landline area dictionaries load one after the other on this thread,
            // each followed by a log entry at Error level.
            _MobilareaManager.GetMobileDic();

            TELSALIA.LogLib.LogWriter.Log.Error("手机信息库正常");

            TelephoneareaManager _TelephoneareaManager = new TelephoneareaManager();
            _TelephoneareaManager.GetTelphoneDic();
            TELSALIA.LogLib.LogWriter.Log.Error("固话信息库正常");
            CallrecordManager bll = new CallrecordManager();
            #endregion
        }

        /// <summary>
        /// 反骚扰
        /// </summary>
        private void AntiHarassThread()
        {

        }

        #region 设置坐席状态
        /// <summary>
        /// 设置坐席状态 分机号|状态
        /// </summary>
        /// <param name="number"></param>
        private void SetStatus(Object obj)
        {
            // obj must be "extension|status", for example "8001|Busy". Without a '|', the index-1
            // split throws.
            string number = obj.ToString().Split('|')[0];

            var lstTablePanel = this._TablePanels;

            Panel lblPan;
            System.Drawing.Point spStatus = new System.Drawing.Point(8, 62); //状态位置
            Label lblTime;
            string status = obj.ToString().Split('|')[1];
            if (lstTablePanel != null)
            {
                // Only panels registered in _TablePanels are found. An unknown extension changes
                // nothing.
                var tablePanel = lstTablePanel.Find(t => t.ExtensionNum == number);

                if (tablePanel != null)
                {
                    lblPan = tablePanel.Pan;
                    foreach (Control con in lblPan.Controls)
                    {
                        // Only controls whose exact type is Label are checked, and the first one
                        // at the status point (8, 62) gets the text.
                        if (typeof(System.Windows.Forms.Label) == con.GetType())
                        {
                            lblTime = (System.Windows.Forms.Label)con;
                            if (lblTime.Location == spStatus)
                            {
                                lblTime.Text = status;
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        private void Pager_SetEvent()
        {
            // A pager change reloads the block view.
            GetLoadK();
        }

        #region 处理TCP时间
        /// <summary>
        /// 处理TCP时间
        /// </summary>
        /// <param name="command"></param>
        private void client_ReceiveEvent(string command)
        {
            // One received chunk can hold several CRLF-terminated messages. "A\r\nB\r\n" splits
            // into "A", "B" and "", and the blank piece is skipped below.
            string[] strs = System.Text.RegularExpressions.Regex.Split(command, "\r\n",
    RegexOptions.IgnoreCase);
            foreach (string strStatus in strs)
            {
                if (!string.IsNullOrEmpty(strStatus.Trim()))
                {
                    // Each message is trimmed before dispatch, so stray spaces around a command do
                    // not reach Work.
                    Work(strStatus.Trim());
                }
            }
        }
        #endregion
    }
}
