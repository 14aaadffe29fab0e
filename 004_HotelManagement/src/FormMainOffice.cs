/*
 * Main switchboard operator form. The constructor sizes the layout to the screen's working-area
 * width and reads call-control settings from configuration. Later methods page and filter the
 * extension grid, enable buttons by PBX brand and login authority, and send command strings to a
 * TCP client. loadData binds extension rows through the pager into dgvExtension, and
 * InitLayoutDemo adds the department filter held in strDepartmentID before calling it. CTI status
 * text is parsed into _listCTIE, which gains an entry on an in-call event and loses one on a
 * disconnect event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using System.Threading;

namespace HotelManagement  
{
    public partial class FormMainOffice : Form
    {
        #region 随界面变化而变化
        /// <summary>
        /// 窗口句柄
        /// </summary>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll ", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public extern static IntPtr GetForegroundWindow();
        /// <summary>
        /// 激活指定窗口
        /// </summary> 
        [System.Runtime.InteropServices.DllImport("user32.dll ")]
        private extern static bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// 设置窗口显示状态
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="nCmdShow">显示状态,0为隐藏,1为激活后显示,2为最小化,3为最大化,4以原来大小显示,5为激活并以原来的大小显示
        /// 6为极小化，9恢复最小化</param>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);


        #endregion

        #region 程序全局参数初始化
        /// <summary>
        /// 程序全局变量
        /// </summary>
        Thread myThread;
        Thread myThreadM;
        Thread myThreadM_New;
        Thread myThreadM_A;
        /// <summary>
        /// The business-logic manager objects below are built by field initializers, which run
        /// before the constructor body. Each form instance therefore owns its own set of managers.
        /// </summary>
        private TELSALIA.BillCommon.BusinessLogic.BLL.OutputintegrationManager outputintegrationManager = new TELSALIA.BillCommon.BusinessLogic.BLL.OutputintegrationManager();
        private TELSALIA.BillCommon.BusinessLogic.BLL.EmployeeManager employeeManager = new EmployeeManager();
        private TELSALIA.BillCommon.BusinessLogic.BLL.AppConfigManager appConfigManager = new TELSALIA.BillCommon.BusinessLogic.BLL.AppConfigManager();

        private TELSALIA.BillCommon.BusinessLogic.BLL.DepartmentManager departmentManager = new TELSALIA.BillCommon.BusinessLogic.BLL.DepartmentManager();

        /// <summary>
        /// Starts as null, so any use of it must first check that it has been assigned.
        /// </summary>
        private HotelManagement.Common.HUAWEIUCeSDK _HUAWEIUCeSDK = null;


        /// <summary>
        /// 操作状况
        /// </summary>
        public OperateCallState operateCallState;
        public OperateTimeDelegate1 operateTimeDelegate1;
        public OperateTTDelegate operateTTDelegate;
        OperateStateDelegate operateStateDelegate;
        public OperatOMOMDelegate operateOMOMDelegate;

        private TELSALIA.BillCommon.BusinessLogic.BLL.AdminManager adminManager = new TELSALIA.BillCommon.BusinessLogic.BLL.AdminManager();
        private TELSALIA.BillCommon.BusinessLogic.BLL.MobilareaManager mobilareaManager = new TELSALIA.BillCommon.BusinessLogic.BLL.MobilareaManager();
        private TELSALIA.BillCommon.BusinessLogic.BLL.OperatorCallRecordManager operatorCallRecordManager = new TELSALIA.BillCommon.BusinessLogic.BLL.OperatorCallRecordManager();
        private TELSALIA.BillCommon.BusinessLogic.BLL.OperatorTrafficManager operatorTrafficManager = new TELSALIA.BillCommon.BusinessLogic.BLL.OperatorTrafficManager();
        private TELSALIA.BillCommon.BusinessLogic.BLL.ContactsDirectoryManager contactsDirectoryManager = new TELSALIA.BillCommon.BusinessLogic.BLL.ContactsDirectoryManager();

        /// <summary>
        /// Starts false. Nothing in the methods here sets it to true.
        /// </summary>
        private bool _isConferenceSuccess = false;//是否会议成功
        private List<PhoneStateModel> listPhoneState = new List<PhoneStateModel>();
        private List<TELSALIA.BillCommon.Models.DataModel.Department> _Departments = new List<TELSALIA.BillCommon.Models.DataModel.Department>();

        private TELSALIA.BillCommon.BusinessLogic.Common.HttpListernerUrl httpListernerUrl = new HttpListernerUrl();
        #endregion

        /// <summary>
        /// 快捷键
        /// </summary>
        string _ExtType = "";
        /// <summary>
        /// The shortcut-related strings start empty rather than null, so string operations on them
        /// cannot throw before they are assigned.
        /// </summary>
        string _Search = "";
        string _FastButton = "";
        string _DispatcherNum = "";
        /// <summary>
        /// Both dialogs are created once, together with this form, not each time they are needed.
        /// </summary>
        private FormSearch _formSearch = new FormSearch();
        private FormCtrlF _formCtrlF = new FormCtrlF();


        /// <summary>
        /// Default tile height, tile width and origin. The constructor overwrites them by
        /// screen-width bracket, e.g. a 1366-wide working area gives height 89 and width 154 but
        /// keeps the origin at (82, 50).
        /// </summary>
        private int _colHeight = 88;
        private int _colWidth = 169;
        private Point _point = new Point(82, 50);

        /// <summary>
        /// Stays null until a contacts table is loaded, so readers must handle the null case.
        /// </summary>
        DataTable dtContactsDirectory = null;

        /// <summary>
        /// 获取考虑了DPI缩放后屏幕高度;
        /// </summary>
        double screenHeight = 0;

        /// <summary>
        /// Starts as null, like _HUAWEIUCeSDK, so callers must check it before use.
        /// </summary>
        private TapiInterface.CTISDK _CTISDK = null;
        private TELSALIA.BillCommon.BusinessLogic.BLL.CallrecordManager callrecordManager = new TELSALIA.BillCommon.BusinessLogic.BLL.CallrecordManager();
        private List<Button> _ButtonsMeeting = new List<Button>();
        private string _AttendantPrefix = "";
        /// <summary>
        /// Held as the text "false" rather than a bool, so any check must compare strings.
        /// </summary>
        private string _isConference = "false";
        private bool isClicked = false;
        private TreeNode NodeM;
        private TreeNode NodeC = null;
        private DateTime clickTime;
        private List<HotelManagement.Common.TablePanel> _TablePanels = new List<HotelManagement.Common.TablePanel>();
        private string _command = "";
        private string outerid = "";
        private string visitorid = "";
        private List<string> listExtensionStatus = new List<string>();
        private string PBXConnection = "";
        /// <summary>
        /// Holds a comma-separated list of department IDs that InitLayoutDemo places inside an SQL
        /// "in (...)" clause, e.g. "3,7". Leaving it empty skips that filter.
        /// </summary>
        private StringBuilder strDepartmentID = new StringBuilder();
        private StringBuilder strContactsDirectoryID = new StringBuilder();
        private int timecount = 0;
        private int _index = 0;
        private TELSALIA.BillCommon.BusinessLogic.BLL.ContactsListManager contactsListManager = new TELSALIA.BillCommon.BusinessLogic.BLL.ContactsListManager();
        private List<string> listExt = new List<string>();
        private List<string> listConfId = new List<string>();
        private List<DataGridViewCell> _DataGridViewCells = new List<DataGridViewCell>();
        private List<Panel> _panels_IncomingCallQueue = new List<Panel>();
        private Panel _panel_IncomingCallQueue = new Panel();

        #region 界面控件
        private IContainer components = null;
        private TableLayoutPanel demoLayoutPanel;
        private TableLayoutPanel _demoLayoutPanelMeeting;
        private Button btnCloseNoDisturb;
        private Button btnOpenNoDisturb;
        private Panel panel3;
        private DataGridView dgvExtension;
        private RadioButton rbKZ;
        private RadioButton rbLB;
        private Button btnUpdateGrade;
        private Button button1;
        private Button btnBlacklist;
        private Panel panel1;
        private Button btnShezhi;
        private Button btnGY;
        private Button btnCallOut;
        private Button btnTransfer;
        private Button btnInsert;
        private Button btnRemove;
        private Button button6;
        private TextBox txtCall;
        private Panel panel2;
        private Label lbltime;
        private Label lblCallNumber;
        private Panel panCallMissed;
        private Panel panCallStatus;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel pl_CaoZuo;
        private TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Timer timerCallTime;
        private TreeView tvDepartment;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tslLoginName;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel tsslRunTime;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private Button btnRecord;
        private System.Windows.Forms.Timer timer1;
        private GSControls.PagerControl pager;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btnHold;
        private Button btnBusy;
        private Panel panMenu;
        private Button btnRetrieve;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 编辑ToolStripMenuItem;
        private Panel panContacts;
        private DataGridView dgvContacts;
        private Panel panFast10;
        private Panel panFast9;
        private Panel panFast8;
        private Panel panFast7;
        private Panel panFast6;
        private Panel panFast5;
        private Panel panFast4;
        private Panel panFast3;
        private Panel panFast2;
        private Panel panFast1;
        private Button btnRestore;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripStatusLabel toolStripStatusLabel10;
        private ToolStripStatusLabel tsslPBXState;
        private Button btnHangup;
        private Button btnAnswer;
        private Button btnConference;
        private Label lblRYStates;
        private PictureBox pictureBox1;
        private Panel panel4;
        private Label label5;
        private Panel panel5;
        private Label label6;
        private Button button5;
        private Button button7;
        private Button button20;
        private Button button21;
        private Label label2;
        private Label lblNowExt;
        private Label lblDe;
        private Button btnCUpdateGrade;
        private Label lblCallStates;
        private Button btnCOpenNoDisturb;
        private Panel panCallInfo;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 修改密码ToolStripMenuItem;
        private ToolStripMenuItem 快捷键ToolStripMenuItem;
        private ToolStripMenuItem 快捷键ToolStripMenuItem1;
        private ToolStripMenuItem 日夜服ToolStripMenuItem;
        private ToolStripMenuItem 夜审ToolStripMenuItem;
        private ToolStripMenuItem 智能提示ToolStripMenuItem;
        private ToolStripMenuItem 语言ToolStripMenuItem;
        private Button btnCRetrieve;
        private PictureBox btnCCloseWake;
        private PictureBox btnCCloseNoDisturb;
        private Panel panel10;
        private Button button22;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel11;
        private Panel panbohao;
        private Button button18;
        private Button button17;
        private Button button16;
        private Button button15;
        private Button button14;
        private Button button13;
        private Button button19;
        private Button button12;
        private Button button11;
        private Button button10;
        private Button button9;
        private Button button8;
        private Button btnBusyTransfer;
        private DataGridViewCheckBoxColumn Select;
        private DataGridViewTextBoxColumn RowNum;
        private DataGridViewTextBoxColumn ExtensionNum;
        private DataGridViewTextBoxColumn CallNumber;
        private DataGridViewTextBoxColumn EmployeeName;
        private DataGridViewTextBoxColumn 部门名称;
        private DataGridViewTextBoxColumn ExtensionGrade;
        private DataGridViewTextBoxColumn DND;
        private DataGridViewTextBoxColumn DepartmentID;
        private TextBox txtSearch;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel12;
        private Panel panel13;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel6;
        private ToolStripMenuItem 刷新ToolStripMenuItem;
        private Button btnAttendantNum1;
        private Button btnAttendantNum2;
        private Button btnAttendantNum3;
        private ToolStripMenuItem 交接班ToolStripMenuItem;
        private Panel panFast12;
        private Panel panFast11;
        private Panel panFast16;
        private Panel panFast15;
        private Panel panFast14;
        private Panel panFast13;
        private Button btnClear;
        private Panel panel7;
        private DataGridViewTextBoxColumn RowNum_C;
        private DataGridViewTextBoxColumn ContactName;
        private DataGridViewTextBoxColumn CompanyName;
        private DataGridViewTextBoxColumn DepartmentName;
        private DataGridViewTextBoxColumn JobTitle;
        private DataGridViewTextBoxColumn OfficePhone;
        private DataGridViewTextBoxColumn MobilePhone;
        private DataGridViewTextBoxColumn OtherPhoneOne;
        private DataGridViewTextBoxColumn OtherPhoneTwo;
        private DataGridViewTextBoxColumn OtherPhoneThree;
        private DataGridViewTextBoxColumn OtherPhoneFour;
        private DataGridViewTextBoxColumn OtherPhoneFive;
        private DataGridViewTextBoxColumn OtherPhoneSix;
        private DataGridViewTextBoxColumn OtherPhoneSeven;
        private DataGridViewTextBoxColumn OtherPhoneEight;
        private DataGridViewTextBoxColumn Mail;
        private DataGridViewTextBoxColumn UserName;
        private DataGridViewTextBoxColumn ReservedFile;
        private DataGridViewTextBoxColumn ID;
        #endregion

        #region 构造函数
        /// <summary>
        /// Lays out the screen from the working-area size, then loads the call-control
        /// configuration values. No call or data loading happens here.
        /// </summary>
        public FormMainOffice()
        {
            // Set before InitializeComponent so the static language value is already in place when
            // the designer code creates the pager.
            GSControls.PagerControl._language = FormLogin._Language;

            InitializeComponent();

            // The old column styles are cleared and tableLayoutPanel7 gets 12 columns: one
            // fixed-width column added by the width bracket below, then eleven 9% columns.
            tableLayoutPanel7.ColumnStyles.Clear();
            tableLayoutPanel7.ColumnCount = 12;
            // SystemInformation.WorkingArea excludes the taskbar, so these sizes follow the usable
            // desktop, not the full screen.
            double width = SystemInformation.WorkingArea.Width;
            //（1366,768）——（1,600,900） —— （1,280,768）  _DemoLayoutPanel 的尺寸要设置
            screenHeight = SystemInformation.WorkingArea.Height;

            tableLayoutPanel4.ColumnStyles.Clear();
            // Four brackets: up to 1400, above 1400 to 1500, above 1500 to 1800, and above 1800.
            // For example, width 1600 falls in the third bracket: origin (95, 50), tiles 95 high
            // and 169 wide, a 77/23 split for tableLayoutPanel4 and a 260-pixel first column.
            if (width <= 1400)
            {
                _colHeight = 89;
                _colWidth = 154;
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 86f));
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14f));

                tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250f));
            }
            else if (width > 1400 && width <= 1500)
            {
                _point = new Point(88, 50);
                _colHeight = 93;
                _colWidth = 169;
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 83f));
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17f));

                tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260f));
            }
            else if (width > 1500 && width <= 1800)
            {
                _point = new Point(95, 50);
                _colHeight = 95;
                _colWidth = 169;
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 77f));
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23f));

                tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260f));
            }
            else
            {
                _point = new Point(105, 50);
                _colHeight = 94;
                _colWidth = 169;
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 78f));
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22f));

                tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280f));
            }

            // Eleven columns at 9% give 99%, which share whatever width remains after the fixed
            // first column.
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));




            // Each setting is read once, as a string, when the form is built, so later changes to
            // the configuration are not seen until a new form is created.
            ipaddress = CommMethod.GetConfigValue("PhoneIPAddress");
            PhonePort = CommMethod.GetConfigValue("PhonePort");
            PhoneUserName = CommMethod.GetConfigValue("PhoneUserName");
            PhonePassWord = CommMethod.GetConfigValue("PhonePassWord");
            _CallOut = CommMethod.GetConfigValue("CallOut");
            _CallAnswer = CommMethod.GetConfigValue("CallAnswer");
            _CallTransfer = CommMethod.GetConfigValue("CallTransfer");
            _CallBusyTransfer = CommMethod.GetConfigValue("CallBusyTransfer");
            _CallRetrieve = CommMethod.GetConfigValue("CallRetrieve");
            _CallHangup = CommMethod.GetConfigValue("CallHangup");
            _CallConference = CommMethod.GetConfigValue("CallConference");
            _CallHold = CommMethod.GetConfigValue("CallHold");
            _CallRestore = CommMethod.GetConfigValue("CallRestore");
            _CallIntrusion = CommMethod.GetConfigValue("CallIntrusion");
            _CallDemolitions = CommMethod.GetConfigValue("CallDemolitions");
            _IncomingCallAnswer = CommMethod.GetConfigValue("IncomingCallAnswer");
            _IncomingCallQueue = CommMethod.GetConfigValue("IncomingCallQueue");

            _CTC = CommMethod.GetConfigValue("CTC");
            _AddC = CommMethod.GetConfigValue("AddC");

            #region 增加通信
            // A separate ToolTip is made for each picture button. The variable is then reassigned,
            // and the first tooltip stays attached to btnCCloseWake.
            ToolTip buttonTips = new ToolTip();
            buttonTips.ShowAlways = true;
            buttonTips.SetToolTip(this.btnCCloseWake, "关闭叫醒");
            buttonTips = new ToolTip();
            buttonTips.ShowAlways = true;
            buttonTips.SetToolTip(this.btnCCloseNoDisturb, "关免打扰");
            #endregion
        }
        #endregion ________________________________________________________________________________

        #region 发送AT指令
        /// <summary>
        /// Sends one or more commands over tcpBaseClient, each ending in CRLF. Text with the '‖'
        /// separator is split and each non-blank piece is sent with a 300 ms pause after it,
        /// blocking the calling thread. For example, "A‖B‖" sends "A\r\n", waits, sends "B\r\n",
        /// waits, and skips the trailing empty piece. Text without a separator is sent once with no
        /// pause.
        /// </summary>
        private void formMainCheckIn_SendEvent(string obj)
        {
            if (obj.Contains("‖"))
            {
                foreach (string s in obj.Split('‖'))
                {
                    // Only whitespace-only pieces are skipped. A piece that is sent keeps its own
                    // leading and trailing spaces, because the trimmed value is used just for this
                    // test.
                    if (s.Trim().Length > 0)
                    {
                        tcpBaseClient.Send(s + "\r\n");
                        Thread.Sleep(300);
                    }
                }
            }
            else
            {
                tcpBaseClient.Send(obj + "\r\n");
            }
        }
        #endregion

        #region 查找tvDepartment
        /// <summary>
        /// 查找tvDepartment相符部门并选中
        /// </summary>
        private void loadTreeView()
        {
            // Only second-level nodes are compared with _treeNodeID, so a matching top-level node
            // is never checked. The search stops at the first match.
            for (int treeN = 0; treeN < tvDepartment.Nodes.Count; treeN++)
            {
                for (int node = 0; node < tvDepartment.Nodes[treeN].Nodes.Count; node++)
                {
                    if (tvDepartment.Nodes[treeN].Nodes[node].Name == _treeNodeID.ToString())
                    {
                        tvDepartment.Nodes[treeN].Nodes[node].Checked = true;
                        return;
                    }
                }
            }
        }
        #endregion

        #region 界面状态控制
        /// <summary>
        /// 分机界面操作权限控制
        /// </summary>
        private void JDControlState(bool state)
        {
            // This static setting turns off WinForms' cross-thread access check for every control,
            // not only for this form.
            CheckForIllegalCrossThreadCalls = false;
            btnUpdateGrade.Enabled = state;
            btnBusy.Enabled = state;
            // Blacklist and no-disturb buttons are first disabled whatever the state is. They are
            // turned back on below only when their brand or authority conditions hold.
            btnBlacklist.Enabled = false;
            rbLB.Enabled = state;
            rbKZ.Enabled = state;
            btnOpenNoDisturb.Enabled = false;
            btnCloseNoDisturb.Enabled = false;
            btnCOpenNoDisturb.Enabled = false;   

            // A Usingpbx built from only the brand and mode is passed to CommMethod.isNoDisturb to
            // ask whether this PBX supports no-disturb.
            TELSALIA.BillCommon.Models.DataModel.Usingpbx usS = new Usingpbx();
            usS.Brand = _TFJPBXBrand;
            usS.Mode = _TFJPBXMode;
            if (TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.isNoDisturb(usS) && FormLogin.LoginAuthority.Contains("高级话务员"))
            {
                btnOpenNoDisturb.Enabled = state;
                btnCloseNoDisturb.Enabled = state;
                btnCOpenNoDisturb.Enabled = state;
            }

            // The blacklist button depends only on the brand/mode pair and the login authority. It
            // is set to true directly, not to the state argument.
            if ((_TFJPBXBrand == "华为" || _TFJPBXBrand == "三汇" || _TFJPBXBrand == "亿联" || (_TFJPBXBrand == "Alcatel" && _TFJPBXMode == "SHAlcatel")) && FormLogin.LoginAuthority.Contains("高级话务员"))
            {
                btnBlacklist.Enabled = true;
            }
        }
        #endregion

        #region 界面加载 
        /// <summary>
        /// 初始界面
        /// </summary>
        private void InitLayoutDemo(string strWhere)
        {
            // The department clause begins with AND, so strWhere must already hold a condition.
            // For example, "1=1" with strDepartmentID "3,7" becomes "1=1 AND DepartmentID in
            // (3,7)".
            if (strDepartmentID.Length > 0)
            {
                strWhere += string.Format(" AND DepartmentID in ({0})", strDepartmentID.ToString());
            }
            // Both flags are set before the data loads, so code that reacts to the grid's binding
            // sees them already true.
            isCheckInOut = true;
            isWare = true;
            // With auto-generation off, only the designer-defined columns are shown, and the bound
            // fields must match their DataPropertyName values.
            dgvExtension.AutoGenerateColumns = false;

            this.loadData(strWhere);
        } 
        #endregion

        #region 查询
        /// <summary>
        /// 查询分机数据
        /// </summary>
        private void loadData(string strWhere)
        {
            // Pages the extension table 30 rows at a time, selecting all fields, keyed and ordered
            // by EmployeeID, and filtered by strWhere. The sort order is fixed and cannot be
            // changed from here.
            pager.PageSize = 30;
            pager.dataGridView = dgvExtension;
            pager.TableName = "d_Employee";
            pager.MostlyField = "EmployeeID";
            string showField = "*";
            pager.ShowField = showField;
            pager.OrderField = "EmployeeID";
            pager.Condition = strWhere;
            pager.DataBind(null);
        }
        #endregion

        #region 新金盘界面方法
        /// <summary>
        /// Tracks active calls in _listCTIE from the CTI status text. An in-call message adds one
        /// entry, and a disconnect message removes one. If the text holds both markers, only the
        /// in-call branch runs.
        /// </summary>
        private void _CTISDK_GetCallStatusEvent(string Show)
        {
            if (Show.Contains("通话中"))
            {
                // Parts carrying the caller or callee label are stripped of that label and
                // appended with a leading ';' in the order they appear. For example, caller 8001
                // and callee 8002 give ";8001;8002". Parts with neither label are ignored.
                string[] _list = Show.Split(';');
                string _str = "";
                foreach (string _s in _list)
                {
                    if (_s.Contains("主叫号码："))
                    {
                        _str = _str + ";" + _s.Replace("主叫号码：", "");
                    }
                    else if (_s.Contains("被叫号码："))
                    {
                        _str = _str + ";" + _s.Replace("被叫号码：", "");
                    }
                }
                // The entry is added even when no labelled part was found, in which case an empty
                // string is stored.
                _listCTIE.Add(_str);
            }
            else if (Show.Contains("断开"))
            {
                // Each part has its extension label removed, and ";" plus that value is looked for
                // in the stored entries. The break only leaves the inner loop, so a match from a
                // later part replaces an earlier one.
                string[] _list = Show.Split(';');
                string _str = "";
                foreach (string _s1 in _list)
                {
                    foreach (string _s in _listCTIE)
                    {
                        if (_s.Contains(";" + _s1.Replace("分机号码：", "")))
                        {
                            _str = _s;
                            break;
                        }
                    }
                }
                // Removes the first entry equal to the last match. When nothing matched, _str is
                // empty, so only an empty entry, if one exists, is removed.
                _listCTIE.Remove(_str);
            }
        }
        #endregion 新金盘界面方法
    }
}
