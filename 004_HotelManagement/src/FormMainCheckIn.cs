/*
 * Records a guest check-in against an existing extension record, and only writes it to the
 * database after a parent window confirms it. A constructor builds the controls, replaces the
 * extension-grade list from configuration and, when given a parent form, subscribes to that
 * parent's ReceiveEvent. Load and every room-number edit call Comm, which fills the fields from
 * the first Employee whose ExtensionNum matches, or from configured defaults. Saving builds an
 * updated Employee, sums its call charges since check-in, keeps it in sendEmployee and sendSaves,
 * raises SendEvent and shows the busy panel. The parent's reply arrives in formMain_ReceiveEvent,
 * which performs the update, and FormClosing removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using System.Drawing;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 入住
    /// </summary>
    public partial class FormMainCheckIn : Form
    {
        /// <summary>
        /// No parent form is subscribed here, so formMain_ReceiveEvent is never wired and all three
        /// sendForm fields stay null.
        /// </summary>
        public FormMainCheckIn()
        {
            InitializeComponent();
            loadExtensionRegulate();
        }
        /// <summary>
        /// FormMain
        /// </summary>
        /// <param name="formMain"></param>
        public FormMainCheckIn(FormMain formMain)
        {
            InitializeComponent();
            loadExtensionRegulate();
            // The subscription is removed in FormClosing; without that, the parent would keep
            // calling this handler on a closed form.
            formMain.ReceiveEvent += new Action<string>(formMain_ReceiveEvent);
            sendFormMain = formMain;
        }
        /// <summary>
        /// FormMainOperator
        /// </summary>
        /// <param name="formMain"></param>
        public FormMainCheckIn(FormMainOperator formMain)
        {
            InitializeComponent();
            loadExtensionRegulate();
            formMain.ReceiveEvent += new Action<string>(formMain_ReceiveEvent);
            sendFormMainOperator = formMain;
            // Load reads FormMain._FJHMNUM and save checks FormMain.isCheckInOut, so the operator
            // form's static values are copied into FormMain's before the form is shown.
            FormMain._FJHMNUM = FormMainOperator._FJHMNUM;
            FormMain.isCheckInOut = FormMainOperator.isCheckInOut;
        }
        /// <summary>
        /// FormMainOffice
        /// </summary>
        /// <param name="formMain"></param>
        public FormMainCheckIn(FormMainOffice formMain)
        {
            InitializeComponent();
            loadExtensionRegulate();
            formMain.ReceiveEvent += new Action<string>(formMain_ReceiveEvent);
            sendFormMainOffice = formMain;
            FormMain._FJHMNUM = FormMainOffice._FJHMNUM;
            FormMain.isCheckInOut = FormMainOffice.isCheckInOut;
        }
        /// <summary>
        /// Replaces the designer's four grades. When the config flag is "true", a fixed list of
        /// eight grades is used. Otherwise each non-empty field of the comma-separated setting
        /// enables the grade at that position, in a fixed order. For example, "1,1,,1,," gives IDD,
        /// DDD and Inside in English.
        /// </summary>
        private void loadExtensionRegulate()
        {
            cbExtensionGrade.Items.Clear();
            if (TELSALIA.BillCommon.BusinessLogic.Common.CommMethod.GetConfigValue("HUAWEIGradeStatus") == "true")
            {
                cbExtensionGrade.Items.Add("宾馆内部号码");
                cbExtensionGrade.Items.Add("仅做被叫");
                cbExtensionGrade.Items.Add("拨打航天网内");
                cbExtensionGrade.Items.Add("市话");
                cbExtensionGrade.Items.Add("国内");
                cbExtensionGrade.Items.Add("国际");
                cbExtensionGrade.Items.Add("IP方式：国际国内");
                cbExtensionGrade.Items.Add("IP方式：仅国内");
            }
            else
            {
                //分机等级
                string _ExtensionRegulate_CheckInOut = new TELSALIA.BillCommon.BusinessLogic.BLL.AppConfigManager().GetModel("ExtensionRegulate_CheckInOut");
                // A value without a comma leaves the list empty. A value with a comma must have at
                // least six fields, because indexes 0 to 5 are read.
                if (_ExtensionRegulate_CheckInOut.Length > 0 && _ExtensionRegulate_CheckInOut.Contains(","))
                {
                    string[] _grader = _ExtensionRegulate_CheckInOut.Split(',');
                    if (FormLogin._Language == "English")
                    {
                        if (_grader[0].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("IDD");
                        }
                        if (_grader[1].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("DDD");
                        }
                        if (_grader[2].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("Local");
                        }
                        if (_grader[3].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("Inside");
                        }
                        if (_grader[4].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("Restrict incoming calls");
                        }
                        if (_grader[5].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("All Restrictions");
                        }
                    }
                    else
                    {
                        if (_grader[0].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("国际长途");
                        }
                        if (_grader[1].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("国内长途");
                        }
                        if (_grader[2].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("市话");
                        }
                        if (_grader[3].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("内线");
                        }
                        if (_grader[4].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("限制外线呼入");
                        }
                        if (_grader[5].Length > 0)
                        {
                            cbExtensionGrade.Items.Add("全部限制");
                        }
                    }

                }
            }

        }
        #region
        /// <summary>
        /// Each manager instance lives as long as the form and is reused by Comm, save and the
        /// reply handler.
        /// </summary>
        EmployeeManager employeeManager = new EmployeeManager();
        AppConfigManager appConfigManager = new AppConfigManager();
        /// <summary>
        /// Only the field matching the constructor used is set. FormClosing uses these fields to
        /// unsubscribe from the right parent.
        /// </summary>
        private FormMain sendFormMain;
        private FormMainOperator sendFormMainOperator;
        private FormMainOffice sendFormMainOffice;
        /// <summary>
        /// 传值
        /// </summary>
        public event Action<string> SendEvent;
        /// <summary>
        /// 保存_添加
        /// </summary>
        string sendSaves = "";
        /// <summary>
        /// 保存employee
        /// </summary>
        Employee sendEmployee;
        /// <summary>
        /// 控制是否保存成功
        /// </summary>
        int isSave = 0;
        #endregion
        #region 事件
        /// <summary>
        /// load装载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMainCheckIn_Load(object sender, EventArgs e)
        {
            // In English mode, FormLogin.LoadAllControl rewrites the control texts. The busy label
            // is then restyled, and the language choices are replaced with English names so that
            // cbLanguage.Text can match one of them.
            if (FormLogin._Language == "English")
            {
                this.Text = "Check In";
                FormLogin.LoadAllControl(this.Controls, 172);
                label8.AutoSize = true;
                label8.BackColor = System.Drawing.Color.WhiteSmoke;
                label8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                label8.Location = new System.Drawing.Point(159, 136);
                label8.Name = "label8";
                label8.Size = new System.Drawing.Size(113, 12);
                label8.TabIndex = 3;
                label8.Text = "saving，please wait…";
                label8.Font = new System.Drawing.Font("Consolas", 9F);
                cbDowngrade.Font = new System.Drawing.Font("Consolas", 9F);
                cbLanguage.Items.Clear();
                cbLanguage.Items.Add("Chinese");
                cbLanguage.Items.Add("English");
                cbLanguage.Items.Add("Japanese");
                cbLanguage.Items.Add("Korean");
                cbLanguage.Text = "Chinese";
            }
            else
            {
                cbLanguage.Text = "中文";
            }
            CommMethod.TabStop(this.Controls);
            // Assigning txtFJHM.Text raises TextChanged, and so Comm, only when the text actually
            // changes. The explicit Comm call below also covers an unchanged or empty room number.
            dtpCheckInDate.Value = DateTime.Now;
            txtFJHM.Text = FormMain._FJHMNUM;
            Comm();
            if (numChargeLimit.Value > 0)
            {
                cbDowngrade.Enabled = true;
            }
        }
        /// <summary>
        /// 标签右对齐并移到左边
        /// </summary>
        /// <param name="lb"></param>
        public static void LabelControl(Label lb)
        {
            lb.AutoSize = false;
            lb.Size = new Size(101, 19);
            lb.TextAlign = ContentAlignment.MiddleRight;
            lb.Location = new Point(0, lb.Location.Y);
        }
        /// <summary>
        /// 翻译所有控件文字
        /// </summary>
        /// <param name="ctls"></param>
        public static void LoadAllControl(Control.ControlCollection ctls)
        {
            foreach (Control ctl in ctls)
            {
                if (ctl is ToolStrip)
                {
                    Tool((ToolStrip)ctl);
                }
                ctl.Text = CommMethod.LanguageMethod(ctl.Text);
                bool keepLayout = ctl.Name == "lb_JiFeiTitle" || ctl.Name == "lb_TypeName"
                    || ctl.Text == "+" || ctl.Text == "-" || ctl.Text == "—";
                if (ctl is Label && !keepLayout)
                {
                    LabelControl((Label)ctl);
                }
                if (ctl.Controls.Count > 0)
                {
                    LoadAllControl(ctl.Controls);
                }
            }
        }
        /// <summary>
        /// 翻译工具栏文字
        /// </summary>
        /// <param name="ts"></param>
        public static void Tool(ToolStrip ts)
        {
            // Only the strip's top-level items are translated; items nested in drop-downs are not
            // visited.
            foreach (ToolStripItem item in ts.Items)
            {
                item.Text = CommMethod.LanguageMethod(item.Text);
            }
        }
        /// <summary>
        /// 点击计费管理端返回值
        /// </summary>
        /// <param name="obj">计费管理端返回值</param>
        void formMain_ReceiveEvent(string obj)
        {
            // The panel is hidden first so the form accepts input again whatever the outcome.
            panel1.Visible = false;
            if (obj == "true")
            {
                string _causeOfFailure = "";
                // Writes the sendEmployee record that save prepared. A return value of 0 is
                // treated as success; any other value shows the failure message.
                if (employeeManager.Update_Wineshop(sendEmployee, out _causeOfFailure) == 0)
                {
                    // isSave makes FormClosing report OK even if the user later closes the window
                    // manually after a save-and-add.
                    isSave = 1;
                    TELSALIA.BillCommon.BusinessLogic.Common.MessageClass.ShowMessages("保存成功");
                    if (sendSaves == "add")
                    {
                        // Clearing the room number raises TextChanged, so Comm runs for an empty
                        // number. The assignments that follow then override what Comm filled in.
                        txtFJHM.Text = "";
                        txtRoomState.Text = "";
                        txtEmployeeName.Text = "";
                        cbExtensionGrade.Text = "";
                        dtpCheckInDate.Value = DateTime.Now;
                        // Convert.ToDateTime with a time-only string gives today's date at
                        // midnight. The picker shows only the time part.
                        dtpCheckInTime.Value = Convert.ToDateTime("00:00:00");
                        numChargeLimit.Value = 0;
                        cbDowngrade.Checked = false;
                    }
                    else
                    {
                        // Close raises FormClosing, which removes the ReceiveEvent subscription.
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                }
                else
                {
                    TELSALIA.BillCommon.BusinessLogic.Common.MessageClass.ShowMessages("保存失败");
                }
            }
            else if (obj == "false")
            {
                TELSALIA.BillCommon.BusinessLogic.Common.MessageClass.ShowMessages("保存失败");
            }
            else if (obj == "discon")
            {
                TELSALIA.BillCommon.BusinessLogic.Common.MessageClass.ShowMessages("计费管理端关闭，请检查");
            }
        }


        /// <summary>
        /// Fills the form from the first Employee whose ExtensionNum equals the typed room number.
        /// Single quotes are doubled so that the text stays inside the SQL literal; for example,
        /// 10'1 becomes '10''1'.
        /// </summary>
        private void Comm()
        {
            List<Employee> _listemployee = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", txtFJHM.Text.Replace("'", "''")));
            if (_listemployee.Count > 0)
            {
                //房间状态
                txtRoomState.Text = _listemployee[0].RoomState;

                txtEmployeeName.Text = _listemployee[0].EmployeeName;
                if (FormLogin._Language == "English")
                {
                    // In English mode, the stored grade and language are passed through
                    // FormLogin.GetTypeE before being displayed.
                    cbExtensionGrade.Text = FormLogin.GetTypeE(_listemployee[0].ExtensionGrade);
                    cbLanguage.Text = FormLogin.GetTypeE(_listemployee[0].LanguageType);
                }
                else
                {
                    cbExtensionGrade.Text = _listemployee[0].ExtensionGrade;
                    cbLanguage.Text = _listemployee[0].LanguageType;
                }
                txtTeamNumber.Text = _listemployee[0].TeamNumber;
                // A stored check-in time is shown only when the record is marked "入住". For any
                // other record, the current time and the configured default grade are shown
                // instead.
                if (_listemployee[0].CheckInDate != null && _listemployee[0].ReservedFile == "入住")
                {
                    dtpCheckInDate.Value = _listemployee[0].CheckInDate.Value;
                    dtpCheckInTime.Value = _listemployee[0].CheckInDate.Value;
                }
                else
                {
                    //入住日期
                    dtpCheckInDate.Value = DateTime.Now;
                    dtpCheckInTime.Value = DateTime.Now;
                    //分机等级
                    if (FormLogin._Language == "English")
                    {
                        cbExtensionGrade.Text = FormLogin.GetTypeE(appConfigManager.GetModel("FJDZ_CheckIn_Wineshop"));
                    }
                    else
                    {
                        cbExtensionGrade.Text = appConfigManager.GetModel("FJDZ_CheckIn_Wineshop");
                    }
                }
                // NumericUpDown rejects values outside its range of -9999 to 9999999, so the
                // stored limit must fall within it.
                numChargeLimit.Value = _listemployee[0].MonthChargeLimit;
                cbDowngrade.Checked = _listemployee[0].ISDowngrade == 1 ? true : false;
                // A record that is not checked in and has a zero limit gets the configured default
                // limit. If that setting does not parse, TryParse leaves the limit at 0.
                if (_listemployee[0].ReservedFile != "入住" && _listemployee[0].MonthChargeLimit == 0)
                {
                    decimal _DefaultDHXE_WineshopMax = 0;
                    decimal.TryParse(appConfigManager.GetModel("DefaultDHXE_Wineshop"), out _DefaultDHXE_WineshopMax);
                    numChargeLimit.Value = _DefaultDHXE_WineshopMax;//默认电话限额
                }
            }
            else
            {
                //房间状态
                txtRoomState.Text = "";
                txtEmployeeName.Text = "";
                cbExtensionGrade.Text = "";
                dtpCheckInDate.Value = DateTime.Now;
                dtpCheckInTime.Value = DateTime.Now;
                numChargeLimit.Value = 0;
                cbDowngrade.Checked = false;
            }
            // This covers both the no-record branch and a record whose stored grade is empty.
            if (cbExtensionGrade.Text.Length <= 0)
            {
                if (FormLogin._Language == "English")
                {
                    cbExtensionGrade.Text = FormLogin.GetTypeE(appConfigManager.GetModel("FJDZ_CheckIn_Wineshop"));
                }
                else
                {
                    cbExtensionGrade.Text = appConfigManager.GetModel("FJDZ_CheckIn_Wineshop");
                }
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            save("save");
        }
        /// <summary>
        /// 保存并新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAndAdd_Click(object sender, EventArgs e)
        {
            save("add");
        }
        //保存
        private void save(string saves)
        {
            //保存                
            List<Employee> _listEmployee = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", txtFJHM.Text.Replace("'", "''")));
            if (_listEmployee.Count > 0)
            {
                Employee employee = _listEmployee[0];
                //客人姓名
                employee.RoomState = appConfigManager.GetModel("FTDZ_CheckIn_Wineshop");
                employee.EmployeeName = txtEmployeeName.Text;
                //分机等级
                employee.ExtensionGrade = FormLogin.GetTypeC(cbExtensionGrade.Text);
                //入住日期
                employee.CheckInDate = Convert.ToDateTime(dtpCheckInDate.Value.ToString("yyyy-MM-dd") + " " + dtpCheckInTime.Value.ToString("HH:mm:ss"));
                employee.CheckOutDate = null;
                employee.MonthChargeLimit = numChargeLimit.Value;
                employee.ISDowngrade = cbDowngrade.Checked == true ? 1 : 0;
                employee.ReservedFile = "入住";
                employee.LanguageType = FormLogin.GetTypeC(cbLanguage.Text);
                employee.TeamNumber = txtTeamNumber.Text;
                // The voicemail password is reset to the extension number on each check-in.
                employee.VoicemailPassWord = employee.ExtensionNum;
                // Both pickers use custom formats, so _datetime reads like "2015-01-05 14:30:00".
                // The charge is the sum of Charge over that extension's calls at or after that
                // moment, or 0 when there are none.
                string _datetime = dtpCheckInDate.Text + " " + dtpCheckInTime.Text;
                string _strWhere = string.Format(string.Format(" CallDate>='{0}' AND ExtensionNum='{1}' ", _datetime, txtFJHM.Text.Replace("'", "''")));
                List<CallRecord> _list_callrecord = new CallrecordManager().GetModelList(_strWhere);
                if (_list_callrecord.Count > 0)
                {
                    employee.Charge = _list_callrecord.Sum(c => c.Charge);
                }
                else
                {
                    employee.Charge = 0;
                }

                // This check runs before sendSaves and sendEmployee are set, so a refused save
                // leaves no pending state for the reply handler.
                if (!FormMain.isCheckInOut)
                {
                    TELSALIA.BillCommon.BusinessLogic.Common.MessageClass.ShowMessages("保存失败 CheckIn CheckOut没开启");
                    return;
                }

                // The pending state is stored before SendEvent is raised, so a reply that arrives
                // during the raise can already use it.
                sendSaves = saves;
                sendEmployee = employee;
                if (SendEvent != null)
                {
                    // The message body is the extension number, the grade passed through GetTypeC,
                    // the literal In, the guest name and the language, separated by commas. For
                    // example: "&&CheckInOut&&8101,<grade>,In,<name>,<language>".
                    SendEvent(string.Format("&&CheckInOut&&{0},{1},In,{2},{3}", employee.ExtensionNum, FormLogin.GetTypeC(cbExtensionGrade.Text), employee.EmployeeName, employee.LanguageType));
                }
                // The panel covers the whole client area, which blocks input until
                // formMain_ReceiveEvent hides it again.
                panel1.Visible = true;
            }
            else
            {
                TELSALIA.BillCommon.BusinessLogic.Common.MessageClass.ShowMessages("没有当前房间号码 请重新输入");
                return;
            }
        }
        /// <summary>
        /// 房间号码修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFJHM_TextChanged(object sender, EventArgs e)
        {
            Comm();
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMainCheckIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the OK result after a successful save-and-add, where the form itself did not
            // set DialogResult.
            if (isSave == 1)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            if (sendFormMain != null)
            {
                // A new delegate for the same method and target compares equal to the one added in
                // the constructor, so this removes that subscription.
                sendFormMain.ReceiveEvent -= new Action<string>(formMain_ReceiveEvent);
            }
            if (sendFormMainOperator != null)
            {
                sendFormMainOperator.ReceiveEvent -= new Action<string>(formMain_ReceiveEvent);
            }
            if (sendFormMainOffice != null)
            {
                sendFormMainOffice.ReceiveEvent -= new Action<string>(formMain_ReceiveEvent);
            }


        }


        private void numChargeLimit_ValueChanged(object sender, EventArgs e)
        {
            // A positive limit enables the downgrade checkbox; nothing here disables it again when
            // the limit returns to zero.
            if (numChargeLimit.Value > 0)
            {
                cbDowngrade.Enabled = true;
            }
        }
        #endregion


    }
}
