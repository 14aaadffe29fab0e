/*
 * Operator console form for the hotel switchboard. The constructor sizes the main layout to the
 * screen width and reads PBX command settings from configuration. The room-service buttons
 * (check-in, check-out, room status, wake-up on and off) check GetFJHM and the rbLB radio button
 * first, then open a modal dialog and run ErgodicTreeView over every tvDepartment root node once
 * it closes. The check-in, check-out and wake-up dialogs raise SendEvent, which
 * formMainCheckIn_SendEvent forwards to tcpBaseClient. InitLayoutDemo filters the d_Employee rows,
 * sizes the pager page to fit the panWineshop area, and binds the extension grid. The handlers
 * share form state: _FJHMNUM, strDepartmentID and _treeNodeID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using HotelManagement.Common;
using System.Threading;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using TapiInterface;
using TELSALIA.BillCommon.Models.CustomModel;
using GSControls;

namespace HotelManagement
{
    /// <summary>
    /// 话务员界面
    /// </summary>
    public partial class FormMainOperator : Form
    {
        private Thread myThread;

        private TableLayoutPanel demoLayoutPanel;
        private ToolTip tileToolTip;
        private Font tileFont;

        public OperateCallState operateCallState;
        public OperateTimeDelegate1 operateTimeDelegate1;
        public OperateTimeDelegate2 operateTimeDelegate2;
        public OperateTTDelegate operateTTDelegate;
        public OperatOMOMDelegate operateOMOMDelegate;


        private Button btnCloseNoDisturb;
        private Button btnOpenNoDisturb;
        private Panel panel3;
        private DataGridView dgvExtension;
        private Button btnCloseWake;
        private Button btnOpenWake;
        private Panel panWineshop;
        private RadioButton rbKZ;
        private RadioButton rbLB;
        private Button btnHousingState;
        private Button btnCheckOut;
        private Button btnCheckIn;
        private Button btnWakeRecord;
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
        private Button btnEhouses;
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

        private Panel panel6;
        private Panel panel7;
        private Label label8;

        private Panel panel8;
        private Label label9;

        private Panel panel9;
        private Label label10;

        private Button button5;
        private Button button7;
        private Button button20;
        private Button button21;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblNowExt;
        private System.Windows.Forms.Label lblDe;
        private Button btnCUpdateGrade;
        private Label lblCallStates;


        private Button btnCOpenWake;
        private Button btnCOpenNoDisturb;

        /// <summary>
        /// Business-logic managers are created once with the form and reused by every handler, so
        /// each call goes through the same instance for the form's lifetime.
        /// </summary>
        private OutputintegrationManager outputintegrationManager = new OutputintegrationManager();

        private EmployeeManager employeeManager = new EmployeeManager();

        private AppConfigManager appConfigManager = new AppConfigManager();

        private DepartmentManager departmentManager = new DepartmentManager();

        private HUAWEIUCeSDK _HUAWEIUCeSDK = null;

        private Panel panCallInfo;

        private AdminManager adminManager = new AdminManager();

        private MobilareaManager mobilareaManager = new MobilareaManager();

        /// <summary>
        /// Starts as an empty list rather than null, so code that enumerates it before any phone
        /// state has been added finds zero items instead of throwing.
        /// </summary>
        private List<PhoneStateModel> listPhoneState = new List<PhoneStateModel>();

        private HttpListernerUrl httpListernerUrl = new HttpListernerUrl();//Http通知

        private string _FastButton = "";

        private CTISDK _CTISDK = null;

        private CallrecordManager callrecordManager = new CallrecordManager();
        private OperatorCallRecordManager operatorCallRecordManager = new OperatorCallRecordManager();
        private OperatorTrafficManager operatorTrafficManager = new OperatorTrafficManager();
        private string _PrintName = "";
        private string _Printing = "";
        private string _AttendantPrefix = "";
        /// <summary>
        /// 是否开启会议
        /// </summary>
        private bool _isConferenceSuccess = false;

        /// <summary>
        /// Starts empty and lives as long as the form, like the other collection fields here.
        /// </summary>
        private List<TablePanel> _TablePanels = new List<TablePanel>();

        string _command = "";

        string outerid = "";

        string visitorid = "";

        /// <summary>
        /// Holds "F4" until something else assigns it.
        /// </summary>
        string callButton = "F4";
        /// <summary>
        /// 酒店PBX连接方式  0 com  1 联网
        /// </summary>
        string PBXConnection = "";
        /// <summary>
        /// Holds the text placed inside "DepartmentID in (...)" by InitLayoutDemo. While its Length
        /// is 0, no department filter is added at all.
        /// </summary>
        StringBuilder strDepartmentID = new StringBuilder();

        int timecount = 0; //APP播报提示时间计数器
        int _index = 0;
        private TextBox txtSearch;
        private ToolStripMenuItem 修改密码ToolStripMenuItem;
        private ToolStripMenuItem 快捷键ToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 快捷键ToolStripMenuItem1;

        private ToolStripMenuItem 日夜服ToolStripMenuItem;
        private ToolStripMenuItem 夜审ToolStripMenuItem;
        private ToolStripMenuItem 智能提示ToolStripMenuItem;
        private ToolStripMenuItem 语言ToolStripMenuItem;
        private Button btnCHandup;
        private Button btnCRetrieve;
        private PictureBox btnCCloseWake;
        private PictureBox btnCCloseNoDisturb;
        private Panel panel10;
        private Button button22;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel11;
        private Button button23;
        private Button btnReSelectAll;
        private Button btnSelectAll;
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
        private ToolStripStatusLabel toolStripStatusLabel12;
        private ToolStripStatusLabel toolStripStatusLabel11;
        private ToolStripStatusLabel tsslServerState;
        private Button btnBusyTransfer;
        private DataGridViewCheckBoxColumn Select;
        private DataGridViewTextBoxColumn RowNum;
        private DataGridViewTextBoxColumn ExtensionNum;
        private DataGridViewTextBoxColumn RoomState;
        private DataGridViewTextBoxColumn ExtensionGrade;
        private DataGridViewTextBoxColumn EmployeeName;
        private DataGridViewTextBoxColumn TeamNumber;
        private DataGridViewTextBoxColumn CheckInDate;
        private DataGridViewTextBoxColumn CheckInTime;
        private DataGridViewTextBoxColumn Charge;
        private DataGridViewTextBoxColumn WakeDateS;
        private DataGridViewTextBoxColumn DND;
        private DataGridViewTextBoxColumn MonthChargeLimit;
        private DataGridViewTextBoxColumn WakeDate;
        private DataGridViewTextBoxColumn WakeTime;
        private ComboBox cbExtType;
        private ComboBox cbRoomState;
        private Button btnSearch;
        private DataGridViewTextBoxColumn RowNum_C;
        private DataGridViewTextBoxColumn ContactName;
        private DataGridViewTextBoxColumn CompanyName;
        private DataGridViewTextBoxColumn DepartmentName;
        private DataGridViewTextBoxColumn JobTitle;
        private DataGridViewTextBoxColumn OfficePhone;
        private DataGridViewTextBoxColumn MobilePhone;
        private DataGridViewTextBoxColumn Mail;
        private DataGridViewTextBoxColumn UserName;
        private DataGridViewTextBoxColumn ReservedFile;
        private DataGridViewTextBoxColumn ID;

        private ContactsListManager contactsListManager = new ContactsListManager();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 获取当前程序窗体句柄
        /// </summary>
        /// <returns>返回窗体句柄</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll ", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr GetForegroundWindow();//获取当前程序窗体句柄

        /// <summary>
        /// 激活窗口的win32api。
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <returns>激活窗体成功返回true,失败返回false</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll ")]
        static extern bool SetForegroundWindow(IntPtr hWnd);  //调用此方法激活窗口


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        //设置隐藏窗体1正常2隐藏
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);



        /// <summary>
        /// Builds the operator window, then applies screen-dependent column widths, PBX command
        /// settings and tooltips. Nothing here talks to the PBX or the server; it only reads
        /// configuration and adjusts controls.
        /// </summary>
        public FormMainOperator()
        {
            // The pager's language is a static field, so it is set before InitializeComponent
            // creates the PagerControl instance in this form.
            GSControls.PagerControl._language = FormLogin._Language;
            InitializeComponent();

            // WorkingArea excludes the taskbar, so the width used here is the usable desktop
            // width, not the raw monitor resolution.
            double fullWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width;
            // Clearing first drops the column styles set by InitializeComponent, so the layout
            // ends up with exactly the two styles added below.
            tableLayoutPanel4.ColumnStyles.Clear();
            // Wider screens give the right-hand column a larger share. For example, 1366 gives
            // 86/14, 1440 gives 83/17, 1600 gives 79/21 and 1920 gives 76/24. Each pair adds up to
            // 100 percent.
            if (fullWidth <= 1400)
            {
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 86F));
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            }
            else if (fullWidth > 1400 && fullWidth <= 1500)
            {
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 83F));
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            }
            else if (fullWidth > 1500 && fullWidth <= 1800)
            {
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 79F));
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 21F));
            }
            else
            {
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 76F));
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            }
            #region 初始化参数
            // Each setting is read by key name through CommMethod.GetConfigValue and stored in a
            // form field for later call handling.
            ipaddress = CommMethod.GetConfigValue("PhoneIPAddress");
            PhonePort = CommMethod.GetConfigValue("PhonePort");
            PhoneUserName = CommMethod.GetConfigValue("PhoneUserName");
            PhonePassWord = CommMethod.GetConfigValue("PhonePassWord");

            #region 重新绑定PBX配置
            #region 外呼
            // The PBX command strings (call out, answer, transfer, busy transfer, retrieve, hang
            // up, conference, hold, restore and the two forced-call operations) are all read from
            // configuration once, at construction. Editing the configuration afterwards has no
            // effect until a new form is created.
            _CallOut = CommMethod.GetConfigValue("CallOut");
            #endregion
            #region 应答
            _CallAnswer = CommMethod.GetConfigValue("CallAnswer");
            #endregion
            #region 转移
            _CallTransfer = CommMethod.GetConfigValue("CallTransfer");
            #endregion
            #region 遇忙转移
            _CallBusyTransfer = CommMethod.GetConfigValue("CallBusyTransfer");
            #endregion
            #region 取回
            _CallRetrieve = CommMethod.GetConfigValue("CallRetrieve");
            #endregion
            #region 挂机
            _CallHangup = CommMethod.GetConfigValue("CallHangup");
            #endregion
            #region 会议
            _CallConference = CommMethod.GetConfigValue("CallConference");
            #endregion
            #region 保持
            _CallHold = CommMethod.GetConfigValue("CallHold");
            #endregion
            #region 恢复
            _CallRestore = CommMethod.GetConfigValue("CallRestore");
            #endregion
            #region 强拆
            _CallIntrusion = CommMethod.GetConfigValue("CallIntrusion");
            #endregion
            #region 强插
            _CallDemolitions = CommMethod.GetConfigValue("CallDemolitions");
            #endregion
            #endregion
            #endregion

            // A separate ToolTip instance is created for each of the two picture buttons.
            // ShowAlways makes each tip appear even when the form is not the active window.
            System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();

            ToolTip1.ShowAlways = true;
            ToolTip1.SetToolTip(this.btnCCloseWake, "关闭叫醒");
            ToolTip1 = new System.Windows.Forms.ToolTip();

            ToolTip1.ShowAlways = true;
            ToolTip1.SetToolTip(this.btnCCloseNoDisturb, "关免打扰");

            // A single-line TextBox with AutoSize on keeps a font-based height, so AutoSize is
            // turned off before the height is set to 54.
            txtSearch.AutoSize = false;
            txtSearch.Height = 54;
        }
        #region 入住

        /// <summary>
        /// Opens the check-in dialog. It does nothing only when GetFJHM("") returns false while
        /// rbLB is checked; in every other case the dialog opens.
        /// </summary>
        private void btnCheckIn_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("") && rbLB.Checked)
            { }
            else
            {
                // A value containing a comma is reset to empty, so _FJHMNUM never holds a
                // comma-separated list when FormMainCheckIn is created.
                if (_FJHMNUM.Contains(","))
                {
                    _FJHMNUM = "";
                }
                FormMainCheckIn f = new FormMainCheckIn(this);
                // The dialog's outgoing commands go through formMainCheckIn_SendEvent, which hands
                // them to tcpBaseClient.
                f.SendEvent += formMainCheckIn_SendEvent;
                // The dialog result is not checked. The tree walk below runs whether the user
                // confirmed or cancelled.
                if (f.ShowDialog() == DialogResult.OK)
                {

                }
                // Every root node of tvDepartment goes through ErgodicTreeView with an empty
                // second argument after the dialog closes.
                foreach (TreeNode item in this.tvDepartment.Nodes)
                {
                    ErgodicTreeView(item, "");
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared SendEvent handler for the check-in, check-out and wake-up dialogs. It turns the
        /// received string into one or more CRLF-terminated messages on tcpBaseClient.
        /// </summary>
        void formMainCheckIn_SendEvent(string obj)
        {
            // A string holding the '‖' separator is sent as separate messages. For example, "A‖B‖"
            // sends "A\r\n", waits, sends "B\r\n" and waits again. The trailing empty piece is
            // skipped by the Trim check.
            if (obj.Contains("‖"))
            {
                foreach (var str in obj.Split('‖'))
                {
                    if (str.Trim().Length > 0)
                    {
                        tcpBaseClient.Send(str + "\r\n");
                        // This pause of 300 ms between pieces blocks whichever thread raised
                        // SendEvent, so a batch of n pieces takes at least n × 300 ms.
                        Thread.Sleep(300);
                    }
                }
            }
            else
            {
                // Without the separator, the whole string goes out as one message with CRLF
                // appended, and there is no delay.
                tcpBaseClient.Send(obj + "\r\n");
            }
        }
        #region 退房

        /// <summary>
        /// Works the same way as check-in: the same GetFJHM("")/rbLB gate, the same comma reset,
        /// and the same SendEvent forwarding, but it opens FormMainCheckOut.
        /// </summary>
        private void btnCheckOut_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("") && rbLB.Checked)
            { }
            else
            {
                if (_FJHMNUM.Contains(","))
                {
                    _FJHMNUM = "";
                }
                FormMainCheckOut f = new FormMainCheckOut(this);
                f.SendEvent += formMainCheckIn_SendEvent;
                if (f.ShowDialog() == DialogResult.OK)
                {

                }
                foreach (TreeNode item in this.tvDepartment.Nodes)
                {
                    ErgodicTreeView(item, "");
                }
            }
        }
        #endregion

        #region 房况报表

        /// <summary>
        /// Follows the same gate and comma reset as check-in. FormMainHousingState is created with
        /// the argument 1, and its events are not subscribed, so nothing from this dialog reaches
        /// tcpBaseClient.
        /// </summary>
        private void btnHousingState_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("") && rbLB.Checked)
            { }
            else
            {
                if (_FJHMNUM.Contains(","))
                {
                    _FJHMNUM = "";
                }
                FormMainHousingState f = new FormMainHousingState(1);

                if (f.ShowDialog() == DialogResult.OK)
                {

                }
                foreach (TreeNode item in this.tvDepartment.Nodes)
                {
                    ErgodicTreeView(item, "");
                }
            }
        }
        #endregion

        #region 加载树
        /// <summary>
        /// 加载树
        /// </summary>
        private void loadTreeView()
        {
            // Node names are compared as strings with _treeNodeID.ToString(), so an ID of 12
            // matches a node named "12" but not "012". When nothing matches, the method returns
            // without changing any check state.
            for (int i = 0; i < this.tvDepartment.Nodes.Count; i++)
            {
                for (int j = 0; j < this.tvDepartment.Nodes[i].Nodes.Count; j++)
                {
                    // The loop looks at the first two levels of the tree only. On the first child
                    // whose Name equals _treeNodeID, it checks that matching node and stops.
                    if (this.tvDepartment.Nodes[i].Nodes[j].Name == _treeNodeID.ToString())
                    {
                        this.tvDepartment.Nodes[i].Nodes[j].Checked = true;
                        return;
                    }
                }
            }
        }
        #endregion

        #region 开启叫醒

        /// <summary>
        /// The wake-up dialogs call GetFJHM with "true" rather than "". Unlike check-in, this path
        /// does not clear a comma-separated _FJHMNUM before FormMainOpenWake(1) opens.
        /// </summary>
        private void btnOpenWake_Click(object sender, EventArgs e)
        {
            if (!this.GetFJHM("true") && rbLB.Checked)
            { }
            else
            {
                FormMainOpenWake f = new FormMainOpenWake(1);
                f.SendEvent += formMainCheckIn_SendEvent;
                if (f.ShowDialog() == DialogResult.OK)
                {

                }
                foreach (TreeNode item in this.tvDepartment.Nodes)
                {
                    ErgodicTreeView(item, "");
                }
            }
        }
        #endregion

        #region 关闭叫醒
        /// <summary>
        /// 关闭叫醒
        /// </summary>
        private void btnCloseWake_Click(object sender, EventArgs e)
        {
            // Same gate as opening wake-up, with an extra rule: the dialog opens only when
            // _FJHMNUM is not empty. Otherwise a message is shown.
            if (!this.GetFJHM("true") && rbLB.Checked)
            { }
            else
            {
                if (_FJHMNUM.Length > 0)
                {
                    FormMainCloseWake f = new FormMainCloseWake(1);
                    f.SendEvent += formMainCheckIn_SendEvent;
                    if (f.ShowDialog() == DialogResult.OK)
                    {

                    }
                }
                else
                {
                    TELSALIA.BillCommon.BusinessLogic.Common.MessageClass.ShowMessages("您未选择");
                }
                // The tree walk runs in both branches, so it happens even when the empty-selection
                // message was shown and no dialog opened.
                foreach (TreeNode item in this.tvDepartment.Nodes)
                {
                    ErgodicTreeView(item, "");
                }
            }
        }
        #endregion

        /// <summary>
        /// Turns the hotel-function controls on or off together as a group.
        /// </summary>
        private void JDControlState(bool state)
        {
            // CheckForIllegalCrossThreadCalls is a static property, so setting it here turns off
            // the WinForms cross-thread check for all controls in the process, not only for this
            // form.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            btnCheckIn.Enabled = state;
            btnCheckOut.Enabled = state;
            btnEhouses.Enabled = state;
            btnHousingState.Enabled = state;
            btnUpdateGrade.Enabled = state;
            btnOpenWake.Enabled = state;
            btnCloseWake.Enabled = state;
            btnWakeRecord.Enabled = state;
            rbLB.Enabled = state;
            rbKZ.Enabled = state;
            btnBlacklist.Enabled = state;
            cbExtType.Enabled = state;
            cbRoomState.Enabled = state;
            txtSearch.Enabled = state;
            btnSearch.Enabled = state;
            btnBusy.Enabled = state;
            // The do-not-disturb buttons are first disabled no matter what state is. They follow
            // state again only when CommMethod.isNoDisturb accepts the PBX brand and mode, so for
            // a PBX it rejects they stay disabled even when state is true.
            this.btnOpenNoDisturb.Enabled = false;
            this.btnCloseNoDisturb.Enabled = false;
            Usingpbx usingpbx = new Usingpbx();
            usingpbx.Brand = _TFJPBXBrand;
            usingpbx.Mode = _TFJPBXMode;
            if (CommMethod.isNoDisturb(usingpbx))
            {
                this.btnOpenNoDisturb.Enabled = state;
                this.btnCloseNoDisturb.Enabled = state;
            }
        }
        /// <summary>
        /// Appends the department filter to strWhere. It then sizes and binds the pager and fills
        /// dgvExtension from a second query that uses the same condition, and finally calls
        /// GetLoadK.
        /// </summary>
        private void InitLayoutDemo(string strWhere)
        {
            // With strDepartmentID = "3,5", the condition gains " AND DepartmentID in (3,5)". The
            // text is inserted as-is, so it must already be a valid comma-separated list.
            if (strDepartmentID.Length > 0)
            {
                strWhere += string.Format(" AND DepartmentID in ({0})", strDepartmentID.ToString());
            }
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            // Both flags are set to true every time a layout load starts.
            isCheckInOut = true;
            isWare = true;
            dgvExtension.AutoGenerateColumns = false;
            int ContainerWidth = panWineshop.Width;
            int ContainerHeight = panWineshop.Height;
            // Each tile is treated as a 135 × 100 pixel cell when working out how many rooms fit
            // on one page.
            int districtHeight = 100;


            int districtWidth = 135;

            // Integer division drops partial cells. For example, a 700 × 420 panel gives 4 rows ×
            // 5 columns, so PageSize is 20. A panel narrower than 135 or shorter than 100 gives
            // PageSize 0.
            int numrow = (ContainerHeight) / districtHeight;
            int numcol = (ContainerWidth) / districtWidth;
            pager.PageSize = numrow * numcol;
            // The pager gets a new DataGridView that is never shown. The visible dgvExtension is
            // filled separately below from employeeManager.
            pager.dataGridView = new DataGridView();
            pager.TableName = "d_Employee";
            pager.MostlyField = "ExtensionNum";

            pager.ShowField = "*";

            // Pages are ordered by EmployeeID and filtered with the same strWhere, including the
            // department clause, that the grid query uses.
            pager.OrderField = "EmployeeID";
            pager.Condition = strWhere;
            pager.DataBind();


            // This query uses the same strWhere as the pager but is a separate call. Its result
            // becomes the grid's data source and is not limited to the pager's page size.
            DataTable dataTable = employeeManager.GetDataTable(strWhere);

            // In English mode, each row's ExtensionGrade text is replaced in the DataTable by
            // FormLogin.GetTypeE before binding, so the grid shows the converted value. A null
            // table skips this step.
            if (FormLogin._Language == "English")
            {
                if (dataTable != null)
                {
                    foreach (DataRow item in dataTable.Rows)
                    {
                        if (item["ExtensionGrade"] != null)
                        {
                            item["ExtensionGrade"] = FormLogin.GetTypeE(item["ExtensionGrade"].ToString());
                        }
                    }
                }
            }
            // The grid shows the translated table directly. AutoGenerateColumns was turned off
            // earlier, so only the columns defined on dgvExtension are displayed.
            dgvExtension.DataSource = dataTable;

            GetLoadK();
        }
    }
}
