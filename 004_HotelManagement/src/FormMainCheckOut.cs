using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace HotelManagement
{
    /// <summary>
    /// 退房
    /// </summary>
    public partial class FormMainCheckOut : Form
    {
        /// <summary>
        /// FormMain
        /// </summary>
        public FormMainCheckOut(FormMain formMain)
        {
            InitializeComponent();
            // Unsubscribed in FormClosing, as in FormMainCheckIn.
            formMain.ReceiveEvent += new Action<string>(formMain_ReceiveEvent);
            sendFormMain = formMain;
        }
        /// <summary>
        /// FormMainOperator
        /// </summary>
        public FormMainCheckOut(FormMainOperator formMain)
        {
            InitializeComponent();
            formMain.ReceiveEvent += new Action<string>(formMain_ReceiveEvent);
            sendFormMainOperator = formMain;
            // save() and the Load handler read FormMain's statics.
            FormMain._FJHMNUM = FormMainOperator._FJHMNUM;
            FormMain.isCheckInOut = FormMainOperator.isCheckInOut;
        }
        #region
        EmployeeManager employeeManager = new EmployeeManager();
        AppConfigManager appConfigManager = new AppConfigManager();
        private FormMain sendFormMain;
        private FormMainOperator sendFormMainOperator;
        /// <summary>
        /// 传值
        /// </summary>
        public event Action<string> SendEvent;
        /// <summary>
        /// 等待计费管理端回复时要保存的employee (null while no check-out is waiting)
        /// </summary>
        Employee sendEmployee;
        #endregion
        #region 事件
        private void FormMainCheckOut_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Check Out";
                FormLogin.LoadAllControl(this.Controls, 119);
            }
            CommMethod.TabStop(this.Controls);
            txtFJHM.Text = FormMain._FJHMNUM;
            Comm();
        }
        /// <summary>
        /// 计费管理端返回值. The reply arrives on the TCP thread and is handled on the form's thread.
        /// </summary>
        void formMain_ReceiveEvent(string obj)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(formMain_ReceiveEvent), obj);
                return;
            }
            // Only the three answers to a waiting check-out are for this form: a lost middleware
            // raises "discon" on every reconnect attempt, and other lines are the consoles' messages.
            if (sendEmployee == null || (obj != "true" && obj != "false" && obj != "discon"))
            {
                return;
            }
            Employee employee = sendEmployee;
            sendEmployee = null;
            panel1.Visible = false;
            if (obj == "true")
            {
                string _causeOfFailure = "";
                if (employeeManager.Update_Wineshop(employee, out _causeOfFailure) == 0)
                {
                    MessageClass.ShowMessages("保存成功");
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageClass.ShowMessages("保存失败");
                }
            }
            else if (obj == "false")
            {
                MessageClass.ShowMessages("保存失败");
            }
            else
            {
                MessageClass.ShowMessages("计费管理端关闭，请检查");
            }
        }
        /// <summary>
        /// Fills the fields from the room record matching the typed room number; the charge is the sum
        /// of the room's calls since check-in.
        /// </summary>
        private void Comm()
        {
            List<Employee> _listemployee = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", txtFJHM.Text.Replace("'", "''")));
            if (_listemployee.Count > 0)
            {
                txtRoomState.Text = FormLogin._Language == "English" ? FormLogin.GetTypeE(_listemployee[0].RoomState) : _listemployee[0].RoomState;
                txtEmployeeName.Text = _listemployee[0].EmployeeName;
                txtCheckInDate.Text = _listemployee[0].CheckInDate == null ? "" : _listemployee[0].CheckInDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                txtCharge.Text = GetCharge(_listemployee[0]).ToString();
            }
            else
            {
                txtRoomState.Text = "";
                txtEmployeeName.Text = "";
                txtCheckInDate.Text = "";
                txtCharge.Text = "";
            }
        }
        /// <summary>
        /// Sum of the room's call charges since check-in, 0 without a check-in date or calls.
        /// </summary>
        private decimal GetCharge(Employee employee)
        {
            if (employee.CheckInDate == null)
            {
                return 0;
            }
            string _strWhere = string.Format(" CallDate>='{0}' AND ExtensionNum='{1}' ", employee.CheckInDate.Value.ToString("yyyy-MM-dd HH:mm:ss"), employee.ExtensionNum.Replace("'", "''"));
            List<CallRecord> _list_callrecord = new CallrecordManager().GetModelList(_strWhere);
            return _list_callrecord.Sum(c => c.Charge) ?? 0;
        }
        private void tsbSave_Click(object sender, EventArgs e)
        {
            save();
        }
        //退房
        private void save()
        {
            if (txtFJHM.Text.Length <= 0)
            {
                MessageClass.ShowMessages("房间号码 不能为空");
                return;
            }
            List<Employee> _listEmployee = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", txtFJHM.Text.Replace("'", "''")));
            if (_listEmployee.Count <= 0)
            {
                MessageClass.ShowMessages("没有当前房间号码 请重新输入");
                return;
            }
            if (!FormMain.isCheckInOut)
            {
                MessageClass.ShowMessages("保存失败 CheckIn CheckOut没开启");
                return;
            }
            Employee employee = _listEmployee[0];
            string guestName = employee.EmployeeName;
            // The room takes the configured check-out state and grade, the mirror of check-in's
            // FTDZ_CheckIn_Wineshop / FJDZ_CheckIn_Wineshop.
            employee.Charge = GetCharge(employee);
            employee.RoomState = appConfigManager.GetModel("FTDZ_CheckOut_Wineshop");
            employee.ExtensionGrade = appConfigManager.GetModel("FJDZ_CheckOut_Wineshop");
            employee.EmployeeName = "";
            employee.TeamNumber = "";
            employee.CheckOutDate = DateTime.Now;
            employee.ReservedFile = "退房";
            sendEmployee = employee;
            // Shown before sending: a send to a lost middleware answers "discon" at once.
            panel1.Visible = true;
            if (SendEvent != null)
            {
                // Message format: &&CheckInOut&&extension,grade,Out,guest name,language.
                SendEvent(string.Format("&&CheckInOut&&{0},{1},Out,{2},{3}", employee.ExtensionNum, employee.ExtensionGrade, guestName, employee.LanguageType));
            }
        }
        private void txtFJHM_TextChanged(object sender, EventArgs e)
        {
            Comm();
        }
        private void FormMainCheckOut_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sendFormMain != null)
            {
                sendFormMain.ReceiveEvent -= new Action<string>(formMain_ReceiveEvent);
            }
            if (sendFormMainOperator != null)
            {
                sendFormMainOperator.ReceiveEvent -= new Action<string>(formMain_ReceiveEvent);
            }
        }
        #endregion
    }
}
