/*
 * Clears the wake-up time of one or more rooms and tells a listener which wake-ups were dropped.
 * On load the room number is copied from the shared FormMain._FJHMNUM into txtFJHM, and Comm then
 * shows one room's state, name and wake time. Comm runs again on every edit of that box. Save
 * splits the box on commas and loads all matching Employee records. It nulls WakeDate on each and
 * stores it with Update_Wineshop. It then raises SendEvent once with one &&Wake&& segment per room
 * and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace HotelManagement
{
    /// <summary>
    /// 关闭叫醒: cancels the wake-up of the selected rooms, the mirror of FormMainOpenWake.
    /// </summary>
    public partial class FormMainCloseWake : Form
    {
        private EmployeeManager employeeManager = new EmployeeManager();

        /// <summary>
        /// 标记
        /// </summary>
        private int sss = 0;

        /// <summary>
        /// 取消叫醒时间给服务段使用
        /// </summary>
        public event Action<string> SendEvent;

        public FormMainCloseWake()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any non-zero ss makes Load take the room number from whichever console is open, not from
        /// FormMain.
        /// </summary>
        public FormMainCloseWake(int ss)
        {
            InitializeComponent();
            this.sss = ss;
        }

        private void FormMainCloseWake_Load(object sender, EventArgs e)
        {
            if (sss != 0)
            {
                // Opened from a console, whose room is taken as in FormMainOpenWake.
                FormMain._FJHMNUM = Application.OpenForms.OfType<FormMainOffice>().Any() ? FormMainOffice._FJHMNUM : FormMainOperator._FJHMNUM;
            }
            if (FormLogin._Language == "English")
            {
                this.Text = "Close The Wake Up";
                FormLogin.LoadAllControl(this.Controls, 119);
            }
            CommMethod.TabStop(this.Controls);
            // Assigning Text raises TextChanged, and so Comm, only when the value changes, so the
            // explicit Comm call below covers the case where the box already held this number.
            txtFJHM.Text = FormMain._FJHMNUM;
            this.Comm();
        }

        /// <summary>
        /// Shows one room's state, guest and wake time; a comma list finds nothing and clears them.
        /// </summary>
        private void Comm()
        {
            // Single quotes are doubled before being placed in the quoted filter, so room O'1
            // becomes ExtensionNum='O''1'; when several records match, only the first is shown.
            List<Employee> list = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", txtFJHM.Text.Replace("'", "''")));
            if (list.Count > 0)
            {
                txtRoomState.Text = list[0].RoomState;
                txtEmployeeName.Text = list[0].EmployeeName;
                txtWakeDate.Text = list[0].WakeDate == null ? "" : list[0].WakeDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                txtRoomState.Text = "";
                txtEmployeeName.Text = "";
                txtWakeDate.Text = "";
            }
        }

        private void txtFJHM_TextChanged(object sender, EventArgs e)
        {
            this.Comm();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (txtFJHM.Text.Length <= 0)
            {
                MessageClass.ShowMessages("房间号码 不能为空");
                return;
            }
            // Quotes are doubled before splitting, so "8001,8002" becomes ExtensionNum in
            // ('8001','8002'); a space after a comma stays part of that number.
            string[] arrayfj = this.txtFJHM.Text.Replace("'", "''").Split(',');
            List<Employee> list = employeeManager.GetModelList(string.Format("ExtensionNum in ({0})", "'" + string.Join("','", arrayfj) + "'"));
            // Unknown numbers in the list are simply not returned; the error shows only when none
            // of them match.
            if (list.Count <= 0)
            {
                MessageClass.ShowMessages("没有当前房间号码 请重新输入");
                return;
            }
            StringBuilder sb = new StringBuilder();
            string errinfo = "";
            foreach (var info in list)
            {
                // 原先的叫醒时间, sent so that the server drops that wake-up.
                string deleteTime = info.WakeDate == null ? "" : info.WakeDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                // The old time is read into deleteTime first, because it is needed for the message
                // after the field is cleared.
                info.WakeDate = null;
                // A non-zero result is a failure: rooms already updated earlier in the loop stay
                // cleared, and no event is raised.
                if (employeeManager.Update_Wineshop(info, out errinfo) != 0)
                {
                    MessageClass.ShowMessages("保存失败");
                    return;
                }
                // One message per room, with the old time and an empty new time:
                // &&Wake&&room,old time,‖
                sb.AppendFormat("&&Wake&&{0},{1},‖", info.ExtensionNum, deleteTime);
            }
            // Without a subscriber the database change still happens, but nothing is sent.
            if (this.SendEvent != null)
            {
                this.SendEvent(sb.ToString());
            }
            MessageClass.ShowMessages("保存成功");
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
