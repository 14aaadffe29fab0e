/*
 * Prepares the form on load. It reads settings from the config file and the app configuration
 * table, applies permissions and English captions, builds the speed-dial panels from one delimited
 * setting and fills the status bar. It then starts background work: optional Huawei SDK threads, a
 * telnet polling loop, a TCP client, an HTTP listener and a contacts loader. The telnet loop
 * passes each exchange printout to OperateRecord, which splits the table with getArray and refills
 * FormSearch._lists with extensions in a call. The loop then marks those extensions on each
 * extension panel, and the selected tree node (_treeNodeID) decides whether polling happens at
 * all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using System.Runtime.InteropServices;
using System.Linq;
using NPinyin;
using HotelManagement.Common;
using TELSALIA.LogLib;
using System.IO;


namespace HotelManagement
{
    public partial class FormMainOffice : Form
    {
        /// <summary>
        /// FormMain_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The hidden button1 gets no handle by itself; Invoke needs it to reach this thread under Mono.
            IntPtr invokeHandle = button1.Handle;
            this.txtCall.Focus();
            // The panel's x is 25 pixels right of button6, and its y is screenHeight less 379 (231
            // + 98 + 50), so with a screenHeight of 1080 it sits at y 701.
            panbohao.Location = new System.Drawing.Point(button6.Location.X + 25, (int)screenHeight - 231 - 98 - 50);
            // With automatic columns off, the grid keeps only its designer columns, and their Name
            // values are reused as English headers further down.
            dgvContacts.AutoGenerateColumns = false;

            //判断系统中的线程是否为多线程 线程安全
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            _isSpecial = CommMethod.GetConfigValue("isSpecial");
            // _DispatcherNum is handed to the Huawei SDK below as both its login name and its
            // dispatcher number.
            _DispatcherNum = CommMethod.GetConfigValue("DispatcherNum");
            this.txtCall.LostFocus += new System.EventHandler(this.TxtCall_LostFocus);

            日夜服ToolStripMenuItem.Visible = false;
            // Contains is a substring test, so any authority string that includes the senior
            // operator role unlocks the grade, do-not-disturb and blacklist buttons and shows the
            // menu captioned DN Service in English, which stays hidden for everyone else.
            if (FormLogin.LoginAuthority.Contains("高级话务员"))
            {
                btnUpdateGrade.Enabled = true;
                btnOpenNoDisturb.Enabled = true;
                btnCloseNoDisturb.Enabled = true;
                btnBlacklist.Enabled = true;
                日夜服ToolStripMenuItem.Visible = true;
                btnCUpdateGrade.Enabled = true;
                btnCOpenNoDisturb.Enabled = true;
            }

            _isConference = CommMethod.GetConfigValue("isConference");
            // Only the exact lowercase text "true" turns conference mode on; the same flag later
            // adds conference nodes to the tree and starts the extra Huawei threads.
            if (_isConference == "true")
            {
                ADDButton();
            }

            //加载查询数据
            loadSearchData("CE");

            _panWidth = panMenu.Width;
            timerCallTime.Start();

            RecordingNum = CommMethod.GetConfigValue("RecordingNum");

            //程控模式:空-默认模式
            phoneMode = CommMethod.GetConfigValue("PhoneMode");

            string srtLocalAreaName = CommMethod.GetConfigValue("LocalAreaName");
            // A missing area name is written back to the config file with a default value.
            if (string.IsNullOrEmpty(srtLocalAreaName))
            {
                CommMethod.SetConfigValue("LocalAreaName", "北京");
            }

            string str = CommMethod.GetConfigValue("FastButton");
            if (string.IsNullOrEmpty(str))
            {
                // The default holds sixteen empty "name,number" pairs separated by ‖, one a speed-dial panel.
                CommMethod.SetConfigValue("FastButton", ",‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,");
                // The local copy is set too, because the panels below are split from str, not from
                // the config value just written.
                str = ",‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,‖,";
            }
            _FastButton = str;


            //强插、强拆号码
            this.lblCallNumber.Text = CommMethod.GetConfigValue("ExtensionNum");
            _AttendantPrefix = appConfigManager.GetModel("AttendantPrefix");

            // PBXConnection takes the WakePBXConnection value here; ThreadMethodZ reads the
            // separate PBXConnection setting into a local of the same name.
            PBXConnection = appConfigManager.GetModel("WakePBXConnection");
            // The brand is compared with the Huawei name further down to decide whether the SDK
            // and the telnet thread start; the mode is only stored here.
            string TFJPBXBrand = appConfigManager.GetModel("TFJPBXBrand");
            string TFJPBXMode = appConfigManager.GetModel("TFJPBXMode");
            _TFJPBXBrand = TFJPBXBrand;
            _TFJPBXMode = TFJPBXMode;
            _Departments = departmentManager.GetModelList("");


            // The base captions are set first so that the shortcut suffixes appended after the
            // localization block follow them.
            this.btnInsert.Text = "强插";
            this.btnRemove.Text = "强拆";
            string wakePBXConnection = appConfigManager.GetModel("WakePBXConnection");
            // With more than one comma-separated part, the first part is saved as OMIP; for
            // "a,b,c,d" OMIP becomes "a".
            string[] s = wakePBXConnection.Split(',');
            if (s.Length > 1)
            {
                CommMethod.SetConfigValue("OMIP", s[0]);
            }
            // Only the English language gets this block; any other value keeps the designer
            // captions.
            if (FormLogin._Language == "English")
            {

                this.lblCallStates.Text = "In idle";
                this.编辑ToolStripMenuItem.Text = "Edit";
                this.修改密码ToolStripMenuItem.Text = "Change Password";
                this.快捷键ToolStripMenuItem.Text = "Phone";
                this.快捷键ToolStripMenuItem1.Text = "Hot Key";
                this.日夜服ToolStripMenuItem.Text = "DN Service";
                this.夜审ToolStripMenuItem.Text = "Night Trial";
                this.智能提示ToolStripMenuItem.Text = "Smart Tips";
                this.语言ToolStripMenuItem.Text = "Language";
                this.label2.Text = "Duration";
                this.btnShezhi.Image = global::HotelManagement.Properties.Resources.设置1;
                this.btnGY.Image = global::HotelManagement.Properties.Resources.关于1;
                this.Text = "Switch Communication Management System-Attendant Office";
                FormLogin.LoadAllControl(this.Controls, 0);
                // Each header becomes the column's Name, so the grid's column names double as its
                // English captions.
                for (int i = 0; i < dgvExtension.ColumnCount; i++)
                {
                    dgvExtension.Columns[i].HeaderText = dgvExtension.Columns[i].Name;
                }
                for (int i = 0; i < dgvContacts.ColumnCount; i++)
                {
                    // The contacts grid's row-number column is named RowNum_C, and the replace
                    // turns its header into RowNum.
                    dgvContacts.Columns[i].HeaderText = dgvContacts.Columns[i].Name.Replace("RowNum_C", "RowNum");
                }

                this.rbLB.Text = "List Display ";
                this.rbLB.Font = new System.Drawing.Font("Consolas", 9F);
                this.rbKZ.Text = "Block Display";
                this.rbKZ.Font = new System.Drawing.Font("Consolas", 9F);

                this.button5.Font = new System.Drawing.Font("Consolas", 9F);
                this.button20.Font = new System.Drawing.Font("Consolas", 9F);
                this.button7.Font = new System.Drawing.Font("Consolas", 9F);
                this.button21.Font = new System.Drawing.Font("Consolas", 9F);
                // label6 and label5 are given AutoSize and two-line English captions, with their
                // font, colour, size and position set again alongside.
                this.label6.AutoSize = true;
                this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
                this.label6.Location = new System.Drawing.Point(10, 11);
                this.label6.Name = "label6";
                this.label6.Size = new System.Drawing.Size(42, 42);
                this.label6.TabIndex = 0;
                this.label6.Text = "Speed\r\nButton";
                this.label5.AutoSize = true;
                this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
                this.label5.Location = new System.Drawing.Point(11, 25);
                this.label5.Name = "label5";
                this.label5.Size = new System.Drawing.Size(42, 42);
                this.label5.TabIndex = 0;
                this.label5.Text = "Phone\r\nOperate";
            }



            // Each call button gets a second caption line holding the text of its matching
            // shortcut field; if _CallOut held F2, the caption would end in a line break followed
            // by F2.
            this.btnCallOut.Text = this.btnCallOut.Text + "\r\n" + _CallOut;
            this.btnAnswer.Text = this.btnAnswer.Text + "\r\n" + _CallAnswer;
            this.btnHangup.Text = this.btnHangup.Text + "\r\n" + _CallHangup;
            this.btnTransfer.Text = this.btnTransfer.Text + "\r\n" + _CallTransfer;
            this.btnBusyTransfer.Text = this.btnBusyTransfer.Text + "\r\n" + _CallBusyTransfer;
            this.btnRetrieve.Text = this.btnRetrieve.Text + "\r\n" + _CallRetrieve;
            this.btnHold.Text = this.btnHold.Text + "\r\n" + _CallHold;
            this.btnRestore.Text = this.btnRestore.Text + "\r\n" + _CallRestore;
            this.btnConference.Text = this.btnConference.Text + "\r\n" + _CallConference;
            this.btnInsert.Text = this.btnInsert.Text + "\r\n" + _CallIntrusion;
            this.btnRemove.Text = this.btnRemove.Text + "\r\n" + _CallDemolitions;
            // The queue text is appended in full-width parentheses only when it is not empty.
            if (_IncomingCallQueue.Length > 0)
            {
                this.button5.Text = this.button5.Text + "（" + _IncomingCallQueue + "）";
            }

            //隐藏强插强拆
            string ForcedHide = CommMethod.GetConfigValue("ForcedHide");
            // Only the captions are cleared; the two buttons keep their Visible and Enabled state
            // here.
            if (ForcedHide == "true")
            {
                btnInsert.Text = "";
                btnRemove.Text = "";
            }

            // The client is created on the UI thread, while ConnectTcpServer, on its own thread,
            // subscribes its events and connects it.
            tcpBaseClient = new TcpBaseClient.TcpBaseClient();
            //转接语音提醒 是否启用防骚扰电话功能

            _IsTransferPrompt = appConfigManager.GetModel("IsTransferPrompt");
            _IsAntiHarass = appConfigManager.GetModel("IsAntiHarass");
            string[] ss = str.Split('‖');
            // Panels are built here only when the setting splits into exactly sixteen entries; any
            // other count builds none.
            if (ss.Length == 16)
            {
                Panel newPanel = null;
                for (int i = 0; i < ss.Length; i++)
                {
                    // _index is a field set before each GetPanel call and reset to 0 after the
                    // loop.
                    _index = i;
                    newPanel = GetPanel();
                    // An entry without a comma still gets a panel, but no labels.
                    if (ss[_index].Contains(","))
                    {
                        // An entry whose name and number are both empty, such as ",", gets a grey
                        // prompt label. Any other entry takes the else branch, so ",8001" shows an
                        // empty name over the number 8001. Text after a second comma is ignored.
                        if (ss[_index].Split(',')[0].Length <= 0 && !(ss[_index].Split(',')[1].Length > 0))
                        {
                            Label newlblName = new Label();
                            newlblName.AutoSize = true;
                            newlblName.Cursor = System.Windows.Forms.Cursors.Hand;
                            newlblName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            newlblName.Location = new System.Drawing.Point(3, 23);
                            newlblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(150)))));
                            newlblName.Name = "Name" + _index;
                            newlblName.Size = new System.Drawing.Size(41, 12);
                            newlblName.TabIndex = 0;
                            if (FormLogin._Language == "English")
                            {
                                newlblName.Location = new Point(0, 23);
                                newlblName.Text = "Right definition";
                            }
                            else
                            {
                                newlblName.Text = "右键定义";
                            }
                            // Prompt labels carry their slot index in Tag, whereas filled slots
                            // carry the phone number; only prompt labels get the mouse-click
                            // handler.
                            newlblName.Tag = i.ToString();
                            newlblName.MouseClick += new System.Windows.Forms.MouseEventHandler(LblName_MouseClick);
                            newPanel.Controls.Add(newlblName);
                        }
                        else
                        {
                            Label newlblName = new Label();
                            newlblName.AutoSize = true;
                            newlblName.Cursor = System.Windows.Forms.Cursors.Hand;
                            newlblName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            newlblName.Location = new System.Drawing.Point(3, 11);
                            newlblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(139)))));
                            newlblName.Name = "Name" + _index;
                            newlblName.TabIndex = 0;
                            newlblName.Text = ss[_index].Split(',')[0];
                            // Both labels of a filled slot carry the number in Tag and share the
                            // click and double-click handlers, so either label acts on the same
                            // number.
                            newlblName.Tag = ss[_index].Split(',')[1];
                            newlblName.Click += new EventHandler(LblName_Click);
                            newlblName.DoubleClick += new EventHandler(LblName_DoubleClick);
                            newPanel.Controls.Add(newlblName);


                            Label newlblTelephone = new Label();
                            newlblTelephone.AutoSize = true;
                            newlblTelephone.Cursor = System.Windows.Forms.Cursors.Hand;
                            newlblTelephone.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            newlblTelephone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(139)))));
                            newlblTelephone.Location = new System.Drawing.Point(3, 32);
                            newlblTelephone.Name = "Num" + _index;
                            newlblTelephone.TabIndex = 1;
                            newlblTelephone.Text = ss[_index].Split(',')[1];
                            newlblTelephone.Tag = ss[_index].Split(',')[1];
                            newlblTelephone.Click += new System.EventHandler(LblName_Click);
                            newlblTelephone.DoubleClick += new EventHandler(LblName_DoubleClick);
                            newPanel.Controls.Add(newlblTelephone);


                        }
                    }
                }
            }
            _index = 0;
            // With KeyPreview on, form-level key handlers see key presses even while txtCall has
            // focus.
            this.KeyPreview = true;

            //归属地名称


            _LocalAreaName = CommMethod.GetConfigValue("LocalAreaName");
            // If the config file has no area name, the app configuration table's value is used
            // instead.
            if (string.IsNullOrEmpty(_LocalAreaName))
            {
                _LocalAreaName = appConfigManager.GetModel("LocalAreaName");
            }
            toolStripStatusLabel4.Alignment = ToolStripItemAlignment.Right;
            string[] AuthorizationCodeItem = FormLogin.AuthorizationCode.Split(',');
            // The authorization code is comma-separated and needs at least eight fields. Field 3
            // is shown as the customer, field 6 is compared with the trial-edition text, and field
            // 7 is shown as the expiry date. Shorter codes leave the status label untouched.
            if (AuthorizationCodeItem.Length >= 8)
            {
                if (FormLogin._Language == "English")
                {
                    this.toolStripStatusLabel4.Text = "Authorized Customer：" + AuthorizationCodeItem[3] + " Authorized";
                }
                else
                {
                    this.toolStripStatusLabel4.Text = "授权公司：" + AuthorizationCodeItem[3] + "已授权";
                }
                // Any field 6 other than the trial text is shown as the formal edition.
                if (AuthorizationCodeItem[6] == "试用版")
                {
                    if (FormLogin._Language == "English")
                    {
                        this.toolStripStatusLabel4.Text += "，Version: tryout, tryout expire：" + AuthorizationCodeItem[7];
                    }
                    else
                    {
                        this.toolStripStatusLabel4.Text += "，版本类型：试用版，试用到期时间：" + AuthorizationCodeItem[7];
                    }

                }
                else
                {
                    if (FormLogin._Language == "English")
                    {
                        this.toolStripStatusLabel4.Text += "，Version：formal，Service expired：" + AuthorizationCodeItem[7];
                    }
                    else
                    {
                        this.toolStripStatusLabel4.Text += "，版本类型：正式版(永久使用)，维保服务到期时间：" + AuthorizationCodeItem[7];
                    }

                }
            }

            //启动定时器
            this.timer1.Start();



            // The SDK and its threads start only for the Huawei brand with IPAddressPort set,
            // while the telnet thread needs only the brand and isTelnet.
            if (_TFJPBXBrand == "华为")
            {
                string IPAddressPort = CommMethod.GetConfigValue("IPAddressPort");
                if (!string.IsNullOrEmpty(IPAddressPort))
                {
                    _HUAWEIUCeSDK = new Common.HUAWEIUCeSDK();
                    _HUAWEIUCeSDK.LoginName = _DispatcherNum;
                    _HUAWEIUCeSDK.DispatcherNum = _DispatcherNum;
                    _HUAWEIUCeSDK.VersionNumber = CommMethod.GetConfigValue("VersionNumber");
                    _HUAWEIUCeSDK.IPAddressPort = CommMethod.GetConfigValue("IPAddressPort");
                    _HUAWEIUCeSDK.UserName = CommMethod.GetConfigValue("UserName");
                    _HUAWEIUCeSDK.PassWord = CommMethod.GetConfigValue("PassWord");
                    _HUAWEIUCeSDK.GwIp = CommMethod.GetConfigValue("GwIp");
                    // AccountId is fixed to "1000"; the other SDK values come straight from the
                    // config file.
                    _HUAWEIUCeSDK.AccountId = "1000";

                    // Initialization runs before any of the threads below is started.
                    _HUAWEIUCeSDK.Initialization();
                    // The first thread is started with a null argument.
                    ParameterizedThreadStart pts = new ParameterizedThreadStart(ThreadMethod);
                    myThread = new Thread(pts);
                    // These are background threads, so they do not keep the process alive after
                    // the form closes.
                    myThread.IsBackground = true;
                    object obj = null;
                    myThread.Start(obj);

                    // The two conference threads start only when conference mode is also on.
                    if (_isConference == "true")
                    {
                        ParameterizedThreadStart ptsM = new ParameterizedThreadStart(ThreadMethodM);
                        myThreadM = new Thread(ptsM);
                        myThreadM.IsBackground = true;
                        obj = null;
                        myThreadM.Start(obj);

                        // myThreadM_New uses a parameterless start, unlike the two threads above.
                        myThreadM_New = new Thread(ThreadMethodM_New);
                        myThreadM_New.IsBackground = true;
                        myThreadM_New.Start();

                    }
                }

                string isTelnet = CommMethod.GetConfigValue("isTelnet");
                if (isTelnet == "true")
                {
                     Thread telMyThread = new Thread(ThreadMethodZ);
                    telMyThread.IsBackground = true;
                    telMyThread.Start();
                }
            }


            string BusyNumber = appConfigManager.GetModel("BusyNumber");
            // BusyNumber is matched as a comma-prefixed list such as ",8001,8002"; when it holds
            // this extension, the button offers the idle action.
            if (BusyNumber.Contains("," + this.lblCallNumber.Text))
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



            // The status icon and text follow the button caption in either language; a caption
            // matching none of the four leaves both as designed.
            if (this.btnBusy.Text == "置忙")
            {
                this.pictureBox1.BackgroundImage = Properties.Resources.work;
                lblRYStates.Text = "工作状态";
            }
            else if (this.btnBusy.Text == "置闲")
            {
                this.pictureBox1.BackgroundImage = Properties.Resources.off_work;
                lblRYStates.Text = "休息状态";
            }

            if (this.btnBusy.Text == "Busy")
            {
                this.pictureBox1.BackgroundImage = Properties.Resources.work;
                lblRYStates.Text = "Working";
            }
            else if (this.btnBusy.Text == "Idle")
            {
                this.pictureBox1.BackgroundImage = Properties.Resources.off_work;
                lblRYStates.Text = "Rest";
            }

            //用于UC程控来电推送 后期添加的 2023-08-02
            var httpListernerUrlUrl = CommMethod.GetConfigValue("HttpListenerUrl");
            // With no listener URL configured, one is built from this host's first IPv4 address on
            // port 39671 and saved, so later starts reuse it.
            if (string.IsNullOrEmpty(httpListernerUrlUrl))
            {
                //取本机IP地址
                string strIPv4 = "";
                //获取本机IP地址列表
                IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());

                //遍历地址列表
                foreach (IPAddress ip in ips)
                {
                    //判断是否是IPv4地址
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        // The first IPv4 address in the list wins; IPv6 addresses are skipped.
                        strIPv4 = ip.ToString();
                        break;
                    }
                }
                httpListernerUrlUrl = $"http://{strIPv4}:39671/";
                CommMethod.SetConfigValue("HttpListenerUrl", httpListernerUrlUrl);
            }
            //处理接收到的 HTTP 请求
            httpListernerUrl.ReceiveEvent += server_ReceiveEvent;
            httpListernerUrl.ExceptionEvent += server_ExceptionEvent;
            httpListernerUrl.ConnectEvent += server_ConnectEvent;
            // All three handlers are attached before StartListen, so they are in place when the
            // first request arrives.
            httpListernerUrl.StartListen(httpListernerUrlUrl);


            // Integer division by 135 gives ACount; a primary screen 1080 pixels high gives 8.
            ACount = Screen.PrimaryScreen.Bounds.Height / 135;

            // The tree is built before the TCP thread starts because ConnectTcpServer reads its
            // selected node.
            LoadDepartmentTree();
            Thread thread = new Thread(ConnectTcpServer)
            {
                IsBackground = true
            };
            thread.Start();

            //华为
            if (!string.IsNullOrEmpty(wakePBXConnection))
            {
                string[] str_NEC = wakePBXConnection.Split(',');
                // Only a four-part value is used, and only when the Huawei SDK was created above.
                // Parts one and two go to the SDK as its OM address and port, and parts one, three
                // and four go to CommMethod.Connect.
                if (str_NEC.Length == 4)
                {
                    if (_HUAWEIUCeSDK != null)
                    {
                        _HUAWEIUCeSDK.IpAddressOM = str_NEC[0];
                        _HUAWEIUCeSDK.PortOM = str_NEC[1];
                        CommMethod.Connect(str_NEC[0], str_NEC[2], str_NEC[3]); //连接
                    }
                }
            }



            string ExtensionNum = CommMethod.GetConfigValue("ExtensionNum");
            if (FormLogin._Language == "English")
            {
                toolStripStatusLabel1.Text = "Operator：" + ExtensionNum;
                // The status bar shows the extension, followed by "/" and the login's true name
                // when both are non-empty.
                if (!string.IsNullOrEmpty(ExtensionNum))
                {
                    string TrueName = FormLogin.TrueName;
                    if (TrueName.Length > 0)
                    {
                        toolStripStatusLabel1.Text = "Operator：" + ExtensionNum + "/" + TrueName;
                    }
                }
                toolStripStatusLabel8.Text = "Phone Status:";
                // Any tooltip other than the Chinese word for normal becomes "abnormal".
                tsslPBXState.ToolTipText = (tsslPBXState.ToolTipText == "正常" ? "normal" : "abnormal");
            }
            else
            {
                toolStripStatusLabel1.Text = "话务员：" + ExtensionNum;
                if (!string.IsNullOrEmpty(ExtensionNum))
                {
                    string TrueName = FormLogin.TrueName;
                    if (TrueName.Length > 0)
                    {
                        toolStripStatusLabel1.Text = "话务员：" + ExtensionNum + "/" + TrueName;
                    }
                }
            }

            TrunkManager tkmanager = new TrunkManager();
            // Only trunks whose TrunkPort column holds the literal 空 are read, and the first one's
            // CallOutNum becomes _CallOutNum; with none, the field keeps its earlier value.
            List<Trunk> trunkLists = tkmanager.GetModelList($"TrunkPort='{"空"}'");
            if (trunkLists != null && trunkLists.Count > 0)
            {
                _CallOutNum = trunkLists[0].CallOutNum;
            }
            //获取手机通讯录
            Thread threadMobil = new Thread(loadMobil)
            {
                Name = "Mobil Thread",
                IsBackground = true
            };
            // The mobile contacts load runs on a named background thread, so the rest of the load
            // does not wait for it.
            threadMobil.Start();

            // When ipaddress is set, a GET to /servlet?key=X on that address is sent with the
            // phone user name and password.
            if (ipaddress.Length > 0)
            {
                CreateGetHttpResponse("http://" + ipaddress + "/servlet?key=X", PhoneUserName, PhonePassWord);
            }

            //101、102、103配置接线员按钮-接线员外，自动过滤外线号码
            string serviceNumber = appConfigManager.GetModel("ServiceNumber");
            var numList = serviceNumber.Split(',').ToList();
            // Remove drops only the first occurrence of this operator's extension, so
            // "8001,8002,8003,8004" with extension 8002 leaves 8001, 8003 and 8004.
            numList.Remove(ExtensionNum);


            // At most the first three remaining numbers get buttons, and the rest are ignored. An
            // empty setting splits into one empty entry, so the first button shows with no text.
            for (int i = 0; i < numList.Count; i++)
            {
                if (i == 0)
                {
                    btnAttendantNum1.Visible = true;
                    btnAttendantNum1.Text = numList[i];
                    // All three buttons share one handler, which takes the number from the clicked
                    // button's text.
                    btnAttendantNum1.Click += BtnAttendantNum1_Click;
                }
                else if (i == 1)
                {
                    btnAttendantNum2.Visible = true;
                    btnAttendantNum2.Text = numList[i];
                    btnAttendantNum2.Click += BtnAttendantNum1_Click;
                }
                else if (i == 2)
                {
                    btnAttendantNum3.Visible = true;
                    btnAttendantNum3.Text = numList[i];
                    btnAttendantNum3.Click += BtnAttendantNum1_Click;
                }
            }
        }

        /// <summary>
        /// Double clicks are detected by hand. The first click stores the time, and a second click
        /// within the system double-click time puts the clicked button's number into txtCall and
        /// runs the busy-transfer action. isClicked and clickTime are shared by the three buttons,
        /// so clicking one and then another quickly acts on the second.
        /// </summary>
        private void BtnAttendantNum1_Click(object sender, EventArgs e)
        {
            if (isClicked)
            {
                // With a 500 ms double-click time, clicks at 0 and 300 ms transfer; clicks at 0
                // and 700 ms make the second click a new first click.
                if (((TimeSpan)(DateTime.Now - clickTime)).TotalMilliseconds < SystemInformation.DoubleClickTime)
                {
                    Button btn = (Button)sender;
                    txtCall.Text = btn.Text;
                    btnBusyTransfer_Click(null, null);
                    // The flag is reset after a transfer, so a third quick click starts a new
                    // pair.
                    isClicked = false;
                }
                else
                {
                    isClicked = true;
                    clickTime = DateTime.Now;
                }
            }
            else
            {
                isClicked = true;
                clickTime = DateTime.Now;
            }
        }

        /// <summary>
        /// telnet线程
        /// </summary>
        private void ThreadMethodZ()
        {
            // This local hides the PBXConnection field and reads the separate PBXConnection
            // setting.
            string PBXConnection = appConfigManager.GetModel("PBXConnection");
            string ipAddress = "";
            int port = 0;
            string userName = "";
            string password = "";
            string loginString = "";
            if (PBXConnection.Length > 0 && PBXConnection.Contains(","))
            {
                string[] s = PBXConnection.Split(',');
                // The setting needs at least five comma-separated fields: address, port, user
                // name, password and login string. Otherwise the thread ends at once, and a port
                // that fails to parse stays 0.
                if (s.Length >= 5)
                {
                    ipAddress = s[0];
                    int.TryParse(s[1], out port);
                    userName = s[2];
                    password = s[3];
                    loginString = s[4];
                    // The loop never exits, so the thread runs for the life of the process.
                    while (true)
                    {
                        int id = -20;
                        // A tree node id containing M or C leaves id at -20, so the loop only
                        // sleeps until another node is selected.
                        if (!_treeNodeID.Contains("M") && !_treeNodeID.Contains("C"))
                        {
                            id = Convert.ToInt32(_treeNodeID);
                        }
                        // A positive id means a department is selected, so the exchange is polled
                        // every pass. id 0 is the company root (named "0" in LoadDepartmentTree) and only
                        // clears the labels.
                        if (id > 0)
                        {
                            try
                            {
                                // A new telnet session is opened and logged in on every pass and
                                // closed after reading.
                                TelnetConnection tc = new TelnetConnection(ipAddress, port);
                                // Login gets 5 as its third argument, and a 200 ms pause follows
                                // before the command is sent.
                                tc.Login(userName, password, 5);
                                System.Threading.Thread.Sleep(200);

                                //获取通话分机号码
                                if (tc != null)
                                {
                                    tc.WriteLine("show current call information");
                                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                    // Backspace characters are stripped from every read.
                                    var dispText = tc.Read().Replace("\b", "");
                                    sb.Append(dispText);
                                    // The exchange pages its output. While a read contains the
                                    // continue prompt, a line break is sent and the next page is
                                    // appended, with its long space runs turned into line breaks.
                                    while (dispText.Contains("Press any key to continue"))
                                    {
                                        tc.WriteLine("\r\n");
                                        dispText = tc.Read().Replace("\b", "").Replace("                                              ", "\r\n");
                                        sb.Append(dispText);
                                    }
                                    // OperateRecord rebuilds FormSearch._lists from the collected
                                    // text before the panels are updated below.
                                    OperateRecord(sb.ToString());

                                    tc.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed poll is only logged, and the panels are still updated
                                // from whatever the list holds.
                                LogWriter.Log.Error("ThreadMethodZ出错-telnet：" + ex.Message);
                            }
                            System.Threading.Thread.Sleep(300);
                            // Each panel's label_ALL shows the in-call text when its extension is
                            // in FormSearch._lists and is cleared otherwise.
                            foreach (TablePanel tP in _TablePanels)
                            {
                                Panel pa = tP.Pan;
                                Label labelALL = (Label)pa.Controls["label_ALL"];
                                if (FormSearch._lists.Contains(tP.ExtensionNum))
                                {
                                    labelALL.Text = "通话中";
                                }
                                else
                                {
                                    labelALL.Text = "";
                                }
                            }

                        }
                        else if (id == 0)
                        {
                            // Selecting the company root clears every panel's label without
                            // polling.
                            System.Threading.Thread.Sleep(300);
                            foreach (TablePanel tP in _TablePanels)
                            {
                                Panel pa = tP.Pan;
                                Label labelALL = (Label)pa.Controls["label_ALL"];
                                labelALL.Text = "";
                            }
                        }
                        else
                        {
                            // Other ids just wait 300 ms before the next pass.
                            System.Threading.Thread.Sleep(300);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses one call-information printout into a DataTable. Work starts only when the text
        /// contains "matched record number"; otherwise _lists is replaced with an empty list. The
        /// text is lowercased, so lookups such as "CallerDn" rely on DataTable column names
        /// matching without regard to case.
        /// </summary>
        private void OperateRecord(string txt)
        {
            try
            {
                if (!string.IsNullOrEmpty(txt) && txt.ToLower().Contains("matched record number"))
                {
                    // Each variant of the pager prompt and the echoed command are removed before
                    // splitting.
                    txt = txt.ToLower().Replace("--press any key to continue ctrl+c to stop--  \r\n", "");
                    txt = txt.ToLower().Replace("--press any key to continue ctrl+c to stop--  ", "");
                    txt = txt.ToLower().Replace("--press any key to continue ctrl+c to stop-- \r\n", "");
                    txt = txt.ToLower().Replace("--press any key to continue ctrl+c to stop-- ", "");
                    txt = txt.ToLower().Replace("show current call information", "");
                    // The two section boundaries become ‖, so arr[1] is the table and arr[2]
                    // begins with the record count.
                    txt = txt.ToLower().Replace("current call information\r\n\r\n", "‖").Replace("\r\n\r\n------- matched record number", "‖");


                    //拆分
                    string[] arr = txt.Split(new char[] { '‖' });
                    if (arr.Length >= 3)
                    {
                        string detail = arr[1];
                        //分机id
                        string idStr = arr[2].Replace(" ", "").Replace(":", "").Replace("[", "");
                        int id = 0;
                        if (idStr.Length > 0)
                        {
                            // Spaces, colons and '[' are stripped, and only the leading digits are
                            // parsed, so "3]" gives id 3; with no leading digits, id stays 0.
                            string idStrSingle = new string(idStr.TakeWhile(char.IsDigit).ToArray());
                            int.TryParse(idStrSingle, out id);
                        }

                        string[] warr = detail.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                        if (warr.Length >= (id * 2) + 4)
                        {
                            string title = warr[0];
                            string title2 = warr[id + 2];

                            //计算标题个数

                            DataTable dt = new DataTable();
                            // Joining both header halves gives one header row, and blank header
                            // cells become columns named NullValue.
                            string[] headers = getArray(title + title2);
                            foreach (string front in headers)
                            {
                                if (front.Trim().Length <= 0)
                                {
                                    dt.Columns.Add("NullValue");
                                    continue;
                                }
                                dt.Columns.Add(front);
                            }
                            // m runs from 2 while m is below Length minus (id + 2); at the minimum
                            // length this yields exactly id rows.
                            for (int m = 2; m < warr.Length - (id + 2); m++)
                            {
                                DataRow row = dt.NewRow();
                                string[] valueArr = getArray(warr[m] + warr[id + 2 + m]);
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    row[i] = valueArr[i];
                                }
                                dt.Rows.Add(row); //添加到数据集
                            }
                            //获取通话中的分机号码
                            string callerDn = "";
                            string calleeDn = "";
                            // Only numbers of 4 to 6 characters count as extensions, so "8001" is
                            // added while "123" and longer outside numbers are skipped.
                            FormSearch._lists.Clear();
                            foreach (DataRow rw in dt.Rows)
                            {
                                callerDn = rw["CallerDn"].ToString();
                                if (callerDn.Length > 3 && callerDn.Length <= 6)
                                {
                                    FormSearch._lists.Add(callerDn);
                                }
                                calleeDn = rw["CalleeDn"].ToString();
                                if (calleeDn.Length > 3 && calleeDn.Length <= 6)
                                {
                                    FormSearch._lists.Add(calleeDn);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Output without the record marker counts as no calls, so every panel label
                    // clears on the next update.
                    FormSearch._lists = new List<string>();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the polling loop keeps running.
                LogWriter.Log.Error("OperateRecord出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Turns space-aligned text into fields by replacing runs of 20 spaces down to 1 with a
        /// comma, longest first. "a   b c" becomes "a,b,c", so a single space inside a value also
        /// splits it. A run of 25 spaces becomes ",," because 20 are replaced first and the
        /// remaining 5 later, leaving an empty field.
        /// </summary>
        private string[] getArray(string str)
        {
            for (int i = 20; i > 0; i--)
            {
                string ss = "";
                for (int m = 0; m < i; m++)
                {
                    ss += " ";
                }
                str = str.Replace(ss, ",");
            }
            string[] warr = str.Split(new char[] { ',' });
            return warr;
        }

        /// <summary>
        /// Runs on its own thread. It subscribes the client's events, reads TCPIP and TCPPort, and
        /// connects; an empty port setting passes 0.
        /// </summary>
        private void ConnectTcpServer()
        {
            tcpBaseClient.ReceiveEvent += client_ReceiveEvent;
            tcpBaseClient.exceptionEvent += client_exceptionEvent;
            tcpBaseClient.ConnectEvent += client_ConnectEvent;
            tcpBaseClient.DisconnectEvent += client_DisconnectEvent;
            int port = 0;
            string tcpPort = CommMethod.GetConfigValue("TCPPort");
            if (!string.IsNullOrEmpty(tcpPort))
            {
                // A non-empty port must be numeric for Convert.ToInt32.
                port = Convert.ToInt32(tcpPort);
            }
            IPEndPoint localEndPoint = null;
            // Init returning 0 is taken as a successful connection, and a null local endpoint is
            // passed.
            if (tcpBaseClient.Init(localEndPoint, CommMethod.GetConfigValue("TCPIP"), port, Encoding.UTF8) == 0)
            {
                // The controls are set on the UI thread, which may still be laying out the form.
                this.Invoke((EventHandler)delegate
                {
                    JDControlState(true);
                    tcpBaseClient.StartReceive(2048);
                    // On success, receiving starts with 2048 as its argument. List or block
                    // display is refreshed only when a department is selected; a contacts node,
                    // whose name holds C, or no selection disables both options.
                    if (tvDepartment.SelectedNode != null && !tvDepartment.SelectedNode.Name.Contains("C"))
                    {
                        rbLB_CheckedChanged(null, null);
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
                // On failure, the disconnected state is also set on the UI thread.
                this.Invoke((EventHandler)delegate { JDControlState(false); });
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch, with conference nodes first in conference mode. The node
        /// names "C0" and "0" are what ConnectTcpServer and ThreadMethodZ test: C marks contacts,
        /// and "0" parses to id 0.
        /// </summary>
        private void LoadDepartmentTree()
        {
            tvDepartment.Nodes.Clear();
            if (_isConference == "true")
            {
                loadNodeM();
            }
            string directoryIndex = CommMethod.GetConfigValue("DirectoryIndex");
            // DirectoryIndex "0" puts personal contacts first and selects them, which in turn
            // disables the display options in ConnectTcpServer. Any other value puts the company
            // root first and selects it.
            if (directoryIndex == "0")
            {
                NodeC = new TreeNode();
                NodeC.NodeFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                NodeC.Name = "C0";
                if (FormLogin._Language == "English")
                {
                    NodeC.Text = "ContactsList    ";
                }
                else
                {
                    NodeC.Text = "个人通讯录    ";
                }
                tvDepartment.Nodes.Add(NodeC);
                AddContactsTree(0, NodeC);

                TreeNode companyNode = new TreeNode();
                companyNode.NodeFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                companyNode.Name = "0";
                if (FormLogin._Language == "English")
                {
                    companyNode.Text = "Corporate Directory    ";
                }
                else
                {
                    companyNode.Text = "企业通讯录    ";
                }
                tvDepartment.Nodes.Add(companyNode);
                // Only departments matching LimitPercent=1 are added under the company root.
                DataTable departments = departmentManager.GetDataTable_New(" LimitPercent=1 ");
                AddTree(0, companyNode, departments);
                tvDepartment.SelectedNode = NodeC;
                // The selected node is highlighted with an explicit blue back colour.
                tvDepartment.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
            }
            else
            {
                TreeNode companyNode = new TreeNode();
                companyNode.NodeFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                companyNode.Name = "0";
                if (FormLogin._Language == "English")
                {
                    companyNode.Text = "Corporate Directory    ";
                }
                else
                {
                    companyNode.Text = "企业通讯录    ";
                }
                tvDepartment.Nodes.Add(companyNode);
                DataTable departments = departmentManager.GetDataTable_New(" LimitPercent=1 ");
                AddTree(0, companyNode, departments);

                NodeC = new TreeNode();
                NodeC.NodeFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                NodeC.Name = "C0";
                if (FormLogin._Language == "English")
                {
                    NodeC.Text = "ContactsList    ";
                }
                else
                {
                    NodeC.Text = "个人通讯录    ";
                }
                tvDepartment.Nodes.Add(NodeC);
                AddContactsTree(0, NodeC);
                tvDepartment.SelectedNode = companyNode;
                tvDepartment.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
            }
            // Nodes[0] is the first root added, which in conference mode may come from loadNodeM.
            if (tvDepartment.Nodes != null && tvDepartment.Nodes.Count > 0)
            {
                tvDepartment.Nodes[0].Expand();
            }
        }

        private void TxtCall_LostFocus(object sender, EventArgs e)
        {
        }
    }
}
