/*
 * Turns the do-not-disturb flag of one or more rooms on or off and reports the change to a
 * listener. The constructor receives the action text, "开启" or anything else. Depending on which
 * console opened the form, the constructor also copies that console's selected room numbers into
 * FormMain._FJHMNUM. Load builds the titles from the action and fills the room box. Save splits
 * the box on commas and sets MonthPercentWarning to 1 or 0 on every matching Employee. It saves
 * each record, raises SendEvent once with all the rooms found, and closes with DialogResult.OK.
 */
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
    /// 开启/关闭免打扰 of the selected rooms. The room grids show MonthPercentWarning as the
    /// no-disturb state (0 off, 1 on).
    /// </summary>
    public partial class FormMainNoDisturb : Form
    {
        /// <summary>
        /// "开启" or "关闭"
        /// </summary>
        private string state = "";

        private EmployeeManager employeeManager = new EmployeeManager();

        /// <summary>
        /// 传值
        /// </summary>
        public event Action<string> SendEvent;

        /// <summary>
        /// FormMain
        /// </summary>
        public FormMainNoDisturb(string state, FormMain formMain)
        {
            // This overload leaves FormMain._FJHMNUM as it is, so the room list is whatever the
            // main form last stored.
            InitializeComponent();
            this.state = state;
        }
        /// <summary>
        /// FormMainOperator: the rooms come from the operator console's selection.
        /// </summary>
        public FormMainNoDisturb(string state, FormMainOperator formMain)
        {
            InitializeComponent();
            this.state = state;
            FormMain._FJHMNUM = FormMainOperator._FJHMNUM;
        }
        /// <summary>
        /// FormMainOffice: the rooms come from the office console's selection.
        /// </summary>
        public FormMainNoDisturb(string state, FormMainOffice formMain)
        {
            InitializeComponent();
            this.state = state;
            FormMain._FJHMNUM = FormMainOffice._FJHMNUM;
        }

        private void FormMainNoDisturb_Load(object sender, EventArgs e)
        {
            // The action text is reused for the title, the save button and the state label, for
            // example "开启免打扰".
            this.Text = state + "免打扰";
            tsbSave.Text = state;
            lblState.Text = state;
            if (FormLogin._Language == "English")
            {
                // Any state other than "开启" gets the close title.
                this.Text = state == "开启" ? "Open Do Not Disturb" : "Close Do Not Disturb";
                FormLogin.LoadAllControl(this.Controls, 119);
            }
            CommMethod.TabStop(this.Controls);
            // Unlike the wake and room-state forms, no lookup runs here; rooms are only checked on
            // save.
            txtFJHM.Text = FormMain._FJHMNUM;
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (txtFJHM.Text.Length <= 0)
            {
                MessageClass.ShowMessages("房间号码 不能为空");
                return;
            }
            // Quotes are doubled and the list is split on commas, so "8001,8002" queries
            // ExtensionNum in ('8001','8002').
            string[] arrayfj = txtFJHM.Text.Replace("'", "''").Split(',');
            List<Employee> list = employeeManager.GetModelList(string.Format("ExtensionNum in ({0})", "'" + string.Join("','", arrayfj) + "'"));
            if (list.Count <= 0)
            {
                MessageClass.ShowMessages("没有当前房间号码 请重新输入");
                return;
            }
            string errinfo = "";
            foreach (Employee info in list)
            {
                // Only the exact text "开启" writes 1; every other state writes 0.
                info.MonthPercentWarning = state == "开启" ? 1 : 0;
                // On a failed save the loop stops: rooms updated before it keep the new flag and
                // no event is sent.
                if (employeeManager.Update_Wineshop(info, out errinfo) != 0)
                {
                    MessageClass.ShowMessages("保存失败");
                    return;
                }
            }
            if (SendEvent != null)
            {
                // &&NoDisturb&&rooms joined by '|',开启|关闭
                SendEvent(string.Format("&&NoDisturb&&{0},{1}", string.Join("|", list.Select(i => i.ExtensionNum)), state));
            }
            MessageClass.ShowMessages("保存成功");
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
