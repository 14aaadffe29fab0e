/*
 * Holds the shared state of the operator form and a small call-state holder. Every field of the
 * partial form class is static, so all instances of the form and all parts of the partial class
 * read and write the same values. Most strings start empty, two flag strings start as "false" and
 * a few settings have fixed defaults. PhoneStateModel only stores values: its properties pass data
 * straight to their backing fields with no checks.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;


namespace HotelManagement
{
    public partial class FormMainOperator : Form
    {

        #region 参数名

        /// <summary>
        /// Both this delegate and the two timer delegates take no arguments and return nothing.
        /// They are still distinct types, so an instance of one cannot be assigned to a variable of
        /// another without wrapping it.
        /// </summary>
        public delegate void OperatOMOMDelegate();

        public delegate void OperateCallState();

        /// <summary>
        /// The single parameter is typed object, so a target method must cast it to whatever type
        /// it expects.
        /// </summary>
        public delegate void OperateTTDelegate(object obj);

        public delegate void OperateTimeDelegate1();

        public delegate void OperateTimeDelegate2();

        /// <summary>
        /// Starts as null and is shared by every instance of the form, so reads before assignment
        /// see null.
        /// </summary>
        public static TcpBaseClient.TcpBaseClient tcpBaseClient = null;

        public static int ACount = 0;

        private static string RecordingNum = ""; // 带录音的终端号码

        private static string _LocalAreaName = "北京"; // 本地区名称(默认值:北京)

        private static string _CallOutNum = ""; // 呼出号码

        public static string _FJHMNUM = ""; // 副机呼叫号码

        private static string _TFJPBXBrand = ""; // TFJPBX品牌

        private static string _TFJPBXMode = ""; // TFJPBX类型

        public static string ipaddress = "";

        public static string PhonePort = "";

        public static string PhoneUserName = "";

        public static string PhonePassWord = "";

        /// <summary>
        /// Starts with the text "SPEAKER" rather than being empty like the other phone settings.
        /// </summary>
        public static string phoneMode = "SPEAKER"; //听筒模式

        private static string _line_id = "";

        /// <summary>
        /// CTIE环境下上班的分机列表
        /// </summary>
        private static List<string> _listCTIE = new List<string>();

        #endregion

        #region 静态变量

        public static bool isCheckInOut = true;

        public static bool isWare = true; //是否有录音的标识，默认为true

        private static int isLoadInit = 0;

        public static List<Record_List> listCallRecords = new List<Record_List>();

        /// <summary>
        /// This flag and the next are strings that start as "false" rather than bools, so checks on
        /// them depend on the exact text.
        /// </summary>
        public static string _IsTransferPrompt = "false";

        public static string _IsAntiHarass = "false";

        private static int _panWidth = 0;

        private static int _treeNodeID = 0;

        /// <summary>
        /// This string and the other call fields through _CallDemolitions start empty until they
        /// are assigned.
        /// </summary>
        public static string _CallOut = "";

        public static string _CallAnswer = "";

        public static string _CallTransfer = "";

        public static string _CallBusyTransfer = "";

        public static string _CallRetrieve = "";

        public static string _CallHangup = "";

        public static string _CallConference = "";

        public static string _CallHold = "";

        public static string _CallRestore = "";

        public static string _CallIntrusion = "";

        public static string _CallDemolitions = "";

        private static string pressKey = "";

        #endregion

    }

    #region 通话状态辅助类
    //作用：定义该类，用于描述当前通话状态（包括是否通话中，如是通话中其通话号码是多少）
    public class PhoneStateModel
    {
        /// <summary>
        /// 昵称
        /// </summary>
        private string _num;
        /// <summary>
        /// Passes values straight through with no validation, so null or empty values are stored as
        /// given.
        /// </summary>
        public string num
        {
            get { return _num; }
            set { this._num = value; }
        }

        /// <summary>
        /// 通信ID
        /// </summary>
        private string _call_id;
        public string call_id
        {
            get { return _call_id; }
            set { this._call_id = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        private string _state;
        public string state
        {
            get { return _state; }
            set { this._state = value; }
        }

        /// <summary>
        /// 是否呼出
        /// </summary>
        private bool _isOutCall = false;
        /// <summary>
        /// Starts as false until set.
        /// </summary>
        public bool isOutCall
        {
            get { return _isOutCall; }
            set { this._isOutCall = value; }
        }

        /// <summary>
        /// 当前通信状态
        /// </summary>
        private string _moduleState;
        public string moduleState
        {
            get { return _moduleState; }
            set { this._moduleState = value; }
        }

        /// <summary>
        /// 未接来电时间
        /// </summary>
        private string _missedTime;
        public string missedTime
        {
            get { return _missedTime; }
            set { this._missedTime = value; }
        }

        /// <summary>
        /// 呼叫等待状态
        /// </summary>
        private bool _isCallWait = false;
        /// <summary>
        /// Starts as false, like isOutCall.
        /// </summary>
        public bool isCallWait
        {
            get { return _isCallWait; }
            set { this._isCallWait = value; }
        }

        /// <summary>
        /// 当前通话对象
        /// </summary>
        private string _NumberShow;
        /// <summary>
        /// Like the other properties, it only wraps its field and adds no logic.
        /// </summary>
        public string NumberShow
        {
            get { return _NumberShow; }
            set { this._NumberShow = value; }
        }

    }
    #endregion
}
