/*
 * Lets the user set the room state of one room. On load it takes the room number, from the
 * operator console when constructed with a non-zero flag. It fills the drop-down from the
 * semicolon-separated RoomStateName_Wineshop setting and shows that room's guest and current
 * state. Every edit of the room box refreshes that display through Comm. Save looks the room up
 * again and writes the chosen state into the first matching Employee record through
 * Update_Wineshop. It then closes with DialogResult.OK.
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
    /// 修改房态
    /// </summary>
    public partial class FormMainHousingState : Form
    {
        /// <summary>
        /// 标记
        /// </summary>
        private int sss = 0;

        private EmployeeManager employeeManager = new EmployeeManager();

        private AppConfigManager appConfigManager = new AppConfigManager();

        public FormMainHousingState()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A non-zero ss switches Load to the operator console's room number.
        /// </summary>
        public FormMainHousingState(int ss)
        {
            InitializeComponent();
            this.sss = ss;
        }

        private void FormMainHousingState_Load(object sender, EventArgs e)
        {
            if (sss != 0)
            {
                // Opened from the operator console, as in FormMainOpenWake.
                FormMain._FJHMNUM = FormMainOperator._FJHMNUM;
            }
            // The states are the configured RoomStateName_Wineshop list, as in the room filters.
            string states = appConfigManager.GetModel("RoomStateName_Wineshop");
            // An empty or missing setting leaves the drop-down empty, and Save then stops at the
            // "请选择房态" check.
            if (!string.IsNullOrEmpty(states))
            {
                // "A;B;C" gives three items; a trailing ';' would add an empty one.
                foreach (string state in states.Split(';'))
                {
                    // In English each configured state is shown through FormLogin.GetTypeE, so
                    // list text and stored text can differ.
                    cbRoomState.Items.Add(FormLogin._Language == "English" ? FormLogin.GetTypeE(state) : state);
                }
            }
            if (FormLogin._Language == "English")
            {
                this.Text = "Room State";
                FormLogin.LoadAllControl(this.Controls, 119);
            }
            CommMethod.TabStop(this.Controls);
            // Setting the text fires TextChanged and so Comm; the direct call below covers an
            // unchanged value.
            txtFJHM.Text = FormMain._FJHMNUM;
            Comm();
        }

        private void Comm()
        {
            // Quotes are doubled for the filter; only the first match is displayed.
            List<Employee> list = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", txtFJHM.Text.Replace("'", "''")));
            if (list.Count > 0)
            {
                txtEmployeeName.Text = list[0].EmployeeName;
                txtRoomState.Text = FormLogin._Language == "English" ? FormLogin.GetTypeE(list[0].RoomState) : list[0].RoomState;
            }
            else
            {
                txtEmployeeName.Text = "";
                txtRoomState.Text = "";
            }
        }

        private void txtFJHM_TextChanged(object sender, EventArgs e)
        {
            Comm();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (txtFJHM.Text.Length <= 0)
            {
                MessageClass.ShowMessages("房间号码 不能为空");
                return;
            }
            // The room is queried again here rather than reusing Comm's result, so the record
            // written is the one current at save time.
            List<Employee> list = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", txtFJHM.Text.Replace("'", "''")));
            if (list.Count <= 0)
            {
                MessageClass.ShowMessages("没有当前房间号码 请重新输入");
                return;
            }
            if (cbRoomState.Text.Length <= 0)
            {
                MessageClass.ShowMessages("请选择房态");
                return;
            }
            // The chosen text goes through FormLogin.GetTypeC before storing, while the list was
            // filled via GetTypeE in English.
            list[0].RoomState = FormLogin.GetTypeC(cbRoomState.Text);
            string errinfo = "";
            // Update_Wineshop signals failure with any non-zero result.
            if (employeeManager.Update_Wineshop(list[0], out errinfo) != 0)
            {
                MessageClass.ShowMessages("保存失败");
                return;
            }
            MessageClass.ShowMessages("保存成功");
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
