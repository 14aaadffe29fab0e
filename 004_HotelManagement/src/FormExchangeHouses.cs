/*
 * Moves a room's guest to another room record. A constructor first puts the source room number
 * into the static FormMain._FJHMNUM, and Load then copies it into txtFJHM. Both number boxes look
 * up their room through GetRoom on every text change to show its state. Save copies the stay
 * fields from the old record to the new one, resets the old record with configured check-out
 * values, and writes the new record before the old one through Update_Wineshop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace HotelManagement
{
    /// <summary>
    /// 换房: moves the guest of one room to another room.
    /// </summary>
    public partial class FormExchangeHouses : Form
    {
        /// <summary>
        /// FormMain
        /// </summary>
        public FormExchangeHouses(FormMain formMain)
        {
            // FormMain._FJHMNUM is left as it is, so the room already set there by the main form
            // is used.
            InitializeComponent();
        }
        /// <summary>
        /// FormMainOperator: the room comes from the operator console's selection.
        /// </summary>
        public FormExchangeHouses(FormMainOperator formMain, string ss)
        {
            InitializeComponent();
            // This copy must happen before Load, which reads FormMain._FJHMNUM into the room box.
            FormMain._FJHMNUM = FormMainOperator._FJHMNUM;
        }
        /// <summary>
        /// FormMainOffice: the room comes from the office console's selection.
        /// </summary>
        public FormExchangeHouses(FormMainOffice formMain, string ss)
        {
            InitializeComponent();
            FormMain._FJHMNUM = FormMainOffice._FJHMNUM;
        }

        private EmployeeManager employeeManager = new EmployeeManager();

        private AppConfigManager appConfigManager = new AppConfigManager();

        private void FormExchangeHouses_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Change Room";
                FormLogin.LoadAllControl(this.Controls, 119);
            }
            CommMethod.TabStop(this.Controls);
            // If the text changes, TextChanged already runs Comm; the direct call covers a number
            // equal to the box's current text, such as an empty one.
            txtFJHM.Text = FormMain._FJHMNUM;
            Comm();
        }

        /// <summary>
        /// The room record with this number, or null.
        /// </summary>
        private Employee GetRoom(string num)
        {
            // Matches on ExtensionNum and takes the first record found. Quotes are doubled to keep
            // the typed number inside the SQL literal; this query runs on each keystroke.
            List<Employee> list = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", num.Replace("'", "''")));
            return list.Count > 0 ? list[0] : null;
        }

        private void Comm()
        {
            Employee room = GetRoom(txtFJHM.Text);
            txtRoomState.Text = room == null ? "" : room.RoomState;
            txtEmployeeName.Text = room == null ? "" : room.EmployeeName;
        }

        private void txtFJHM_TextChanged(object sender, EventArgs e)
        {
            Comm();
        }

        private void txtNewFJHM_TextChanged(object sender, EventArgs e)
        {
            Employee room = GetRoom(txtNewFJHM.Text);
            txtNewRoomState.Text = room == null ? "" : room.RoomState;
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // The lengths are checked untrimmed, so whether a number exists is decided by the
            // lookup below.
            if (txtFJHM.Text.Length <= 0 || txtNewFJHM.Text.Length <= 0)
            {
                MessageClass.ShowMessages("房间号码 不能为空");
                return;
            }
            Employee oldRoom = GetRoom(txtFJHM.Text);
            Employee newRoom = GetRoom(txtNewFJHM.Text);
            if (oldRoom == null || newRoom == null)
            {
                MessageClass.ShowMessages("没有当前房间号码 请重新输入");
                return;
            }
            // A guest already in the new room would be overwritten.
            if (newRoom.ReservedFile == "入住")
            {
                MessageClass.ShowMessages("新房间已入住 请重新输入");
                return;
            }
            // The new room takes the guest and the stay; the old room is left as after a check-out.
            newRoom.RoomState = oldRoom.RoomState;
            newRoom.EmployeeName = oldRoom.EmployeeName;
            newRoom.TeamNumber = oldRoom.TeamNumber;
            newRoom.LanguageType = oldRoom.LanguageType;
            newRoom.ExtensionGrade = oldRoom.ExtensionGrade;
            newRoom.CheckInDate = oldRoom.CheckInDate;
            newRoom.CheckOutDate = null;
            newRoom.MonthChargeLimit = oldRoom.MonthChargeLimit;
            newRoom.ISDowngrade = oldRoom.ISDowngrade;
            newRoom.Charge = oldRoom.Charge;
            newRoom.ReservedFile = oldRoom.ReservedFile;
            // The new room's voicemail password becomes its own extension number, not the old
            // room's password.
            newRoom.VoicemailPassWord = newRoom.ExtensionNum;
            // The old room's state and extension grade come from the values stored under these two
            // configuration keys.
            oldRoom.RoomState = appConfigManager.GetModel("FTDZ_CheckOut_Wineshop");
            oldRoom.ExtensionGrade = appConfigManager.GetModel("FJDZ_CheckOut_Wineshop");
            oldRoom.EmployeeName = "";
            oldRoom.TeamNumber = "";
            oldRoom.CheckOutDate = DateTime.Now;
            oldRoom.ReservedFile = "退房";
            string errinfo = "";
            // The new room is written first. Because of the short-circuit, a failed first update
            // skips the old room's update; only a return value of 0 counts as success.
            if (employeeManager.Update_Wineshop(newRoom, out errinfo) != 0 || employeeManager.Update_Wineshop(oldRoom, out errinfo) != 0)
            {
                MessageClass.ShowMessages("保存失败");
                return;
            }
            MessageClass.ShowMessages("保存成功");
            // OK tells the caller the move was saved; the form then closes.
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
