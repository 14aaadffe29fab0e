/*
 * Declares the static state and delegate types shared by the parts of the partial FormMainOffice
 * form: a TCP client reference, phone connection settings, a string for each telephone operation,
 * flag strings, employee and contact collections, and UI bookkeeping. Every field is static, so
 * one value is shared by all instances of the form for the life of the process. No field gets more
 * than its initial value here, so code that reads them must handle the null and empty-string
 * defaults. Several flags hold the text "false" rather than a bool and must be compared as
 * strings.
 */
namespace HotelManagement
{
    using TELSALIA.BillCommon.BusinessLogic.BLL;
    using TELSALIA.BillCommon.BusinessLogic.Common;
    using TELSALIA.BillCommon.Models.CustomModel;
    using TELSALIA.BillCommon.Models.DataModel;
    using TELSALIA.LogLib;
    using NPinyin;
    using System.Collections.Generic;
    using System.Data;
    using System.Net.Sockets;
    using System.Security;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using TapiInterface;
    using TcpBaseClient;
    public partial class FormMainOffice : Form
    {
        /// <summary>
        /// Starts null and nothing in these declarations creates it, so every use must check for
        /// null first.
        /// </summary>
        public static TcpBaseClient tcpBaseClient = null;
        /// <summary>
        /// Public and static like its neighbours, so any code in the process can read or change it
        /// without going through the form.
        /// </summary>
        public static int ACount = 0;
        public static string _FJHMNUM ="";
        #region Const

        private static string RecordingNum = "";
        /// <summary>
        /// 本地区域(默认北京)
        /// </summary>
        private static string _LocalAreaName = "北京";

        /// <summary>
        /// 呼出号码
        /// </summary>
        private static string _CallOutNum = "";

        #region IP地址
        /// <summary>
        /// Brand and mode start empty, so any branch that compares them against a known value finds
        /// no match until they are assigned.
        /// </summary>
        private static string _TFJPBXBrand = "" ;
        private static string _TFJPBXMode = "" ;
        /// <summary>
        /// Every connection setting is a string, the port included, so numeric use needs parsing
        /// and an empty value must be handled before parsing.
        /// </summary>
        public static string ipaddress = "";
        public static string PhonePort = "";
        public static string PhoneUserName = "";
        public static string PhonePassWord = "";
    #endregion
    /// <summary>
    /// A free-form string rather than an enum, so a misspelled mode is not caught when the code is
    /// compiled.
    /// </summary>
    public static string phoneMode = "SPEAKER";

    //特殊分机接听
    public static string _isSpecial = "false";

    //分机转到通讯录
    public static System.Data.DataTable _dtContactslist = new DataTable();

    #region 集合类
    /// <summary>
    /// 职员集合
    /// </summary>
    private static List<Employee> _listEmployees = new List<Employee>();
    /// <summary>
    /// 是否呼进监听权
    /// </summary>
    private static List<string> _listCTIE = new List<string>();
    #endregion

    #region 不用的东西
    public static bool isCheckInOut = true;
    public static bool isWare = true;
    #endregion
    //是否呼入录音
    public static List<Record_List> listCallRecords = new System.Collections.Generic.List<Record_List>();


    #region 变量

    /// <summary>
    /// 咨询保持并呼叫中
    /// </summary>
    public static string _IsTransferPrompt = "false";

    /// <summary>
    /// 呼入防骚扰  
    /// </summary>
    public static string _IsAntiHarass = "false";
    #endregion

    #region panWidth用于面板宽度
    /// <summary>
    /// Starts at zero, so any layout that uses it before assignment sizes the panel as zero wide.
    /// </summary>
    private static int _panWidth = 0;

    /// <summary>
    /// 线路id
    /// </summary>
    private static string _line_id = "";

    /// <summary>
    /// 当前树节点
    /// </summary>
    private static string _treeNodeID = "-20";

    #endregion
    #endregion

    #region 话机Const

    #region 电话机各种功能 定义
    /// <summary>
    /// 拨打
    /// </summary>
    public static string _CallOut = "";

    /// <summary>
    /// 接听
    /// </summary>
    public static string _CallAnswer = "";

    /// <summary>
    /// 转移
    /// </summary>
    public static string _CallTransfer = "";

    /// <summary>
    /// 遇忙转接
    /// </summary>
    public static string _CallBusyTransfer = "";

    /// <summary>
    /// 重接
    /// </summary>
    public static string _CallRetrieve = "";

    /// <summary>
    /// 挂断
    /// </summary>
    public static string _CallHangup = "";

    /// <summary>
    /// 会议
    /// </summary>
    public static string _CallConference = "";

    /// <summary>
    /// 保持
    /// </summary>
    public static string _CallHold = "";

    /// <summary>
    /// 解除保持
    /// </summary>
    public static string _CallRestore = "";

    /// <summary>
    /// 强插
    /// </summary>
    public static string _CallIntrusion = "";

    /// <summary>
    /// 强拆
    /// </summary>
    public static string _CallDemolitions = "";

    /// <summary>
    /// 呼入挂机接听
    /// </summary>
    public static string _IncomingCallAnswer = "";

    /// <summary>
    /// 呼入挂机保持呼入
    /// </summary>
    public static string _IncomingCallQueue = "";

    /// <summary>
    /// 会议通话
    /// </summary>
    public static string _CTC = "";

    /// <summary>
    /// Starts empty like every operation string above it.
    /// </summary>
    public static string _AddC = "";
    #endregion
    #endregion

    #region 按键挂机功能
    /// <summary>
    /// 按键挂机功能
    /// </summary>
    private static string pressKey = "";
    #endregion

    /// <summary>
    /// 呼入挂机保持呼入
    /// </summary>
    private static int UpDownJ_IncomingCallQueue = 1;

    #region 定义电话机委托
        /// <summary>
    /// 操作事件
    /// </summary>
    public delegate void OperatOMOMDelegate();

        #region 操作电话按钮(多线路时使用此委托)
        /// <summary>
        /// 操作电话按钮
        /// </summary>
        public delegate void OperateCallState();
        /// <summary>
        /// Private, unlike the other delegate types, and takes an object so one delegate type can
        /// pass any payload to the method it wraps.
        /// </summary>
        private delegate void OperateStateDelegate(object obj);

        /// <summary>
        /// 弹出IP提醒窗口
        /// </summary>
        public delegate void OperateTTDelegate(object obj);

        /// <summary>
        ///启动电话时间
        /// </summary>
        public delegate void OperateTimeDelegate1();
        
        #endregion


        #region TCP短连接 - 忙与闲
        /// <summary>
        /// TcpClientDelegate
        /// </summary>
        public delegate void TcpClientDelegate();
        #endregion

        #endregion

    }
}
