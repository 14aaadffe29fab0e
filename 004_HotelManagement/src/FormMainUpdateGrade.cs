/*
 * Lets the user set one extension grade on one or more rooms. Two constructors copy their
 * console's selected rooms into the static FormMain._FJHMNUM, which Load puts in the room box.
 * Load then fills the grade list and shows the current grade for a single matching room. Save
 * writes the grade to every matching Employee record, raises SendEvent and closes with
 * DialogResult.OK.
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
    /// 修改等级: sets the phone grade of the selected rooms.
    /// </summary>
    public partial class FormMainUpdateGrade : Form
    {
        /// <summary>
        /// FormMain
        /// </summary>
        public FormMainUpdateGrade(FormMain formMain)
        {
            // This overload leaves FormMain._FJHMNUM as it is, so Load shows whatever rooms that
            // static field already holds.
            InitializeComponent();
        }
        /// <summary>
        /// FormMainOperator: the rooms come from the operator console's selection.
        /// </summary>
        public FormMainUpdateGrade(FormMainOperator formMain)
        {
            InitializeComponent();
            FormMain._FJHMNUM = FormMainOperator._FJHMNUM;
        }
        /// <summary>
        /// FormMainOffice: the rooms come from the office console's selection.
        /// </summary>
        public FormMainUpdateGrade(FormMainOffice formMain)
        {
            InitializeComponent();
            FormMain._FJHMNUM = FormMainOffice._FJHMNUM;
        }

        private EmployeeManager employeeManager = new EmployeeManager();

        /// <summary>
        /// 传值
        /// </summary>
        public event Action<string> SendEvent;

        private void FormMainUpdateGrade_Load(object sender, EventArgs e)
        {
            loadExtensionRegulate();
            if (FormLogin._Language == "English")
            {
                this.Text = "Change Grade";
                FormLogin.LoadAllControl(this.Controls, 119);
            }
            CommMethod.TabStop(this.Controls);
            txtFJHM.Text = FormMain._FJHMNUM;
            // One room shows its grade.
            List<Employee> list = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", txtFJHM.Text.Replace("'", "''")));
            // The whole text is matched as one ExtensionNum, so with a list such as "101,102"
            // nothing matches and no grade is shown.
            if (list.Count > 0)
            {
                cbExtensionGrade.Text = FormLogin._Language == "English" ? FormLogin.GetTypeE(list[0].ExtensionGrade) : list[0].ExtensionGrade;
            }
        }

        /// <summary>
        /// The grade list of FormMainCheckIn: the fixed Huawei list, or the grades whose field in
        /// ExtensionRegulate_CheckInOut (international, domestic, local, inside, restrict incoming,
        /// all restrictions) is non-empty.
        /// </summary>
        private void loadExtensionRegulate()
        {
            cbExtensionGrade.Items.Clear();
            // When this config flag is "true", the fixed list replaces the configured one and the
            // language setting is not applied to its items.
            if (CommMethod.GetConfigValue("HUAWEIGradeStatus") == "true")
            {
                cbExtensionGrade.Items.AddRange(new object[] { "宾馆内部号码", "仅做被叫", "拨打航天网内", "市话", "国内", "国际", "IP方式：国际国内", "IP方式：仅国内" });
                return;
            }
            string[] chinese = { "国际长途", "国内长途", "市话", "内线", "限制外线呼入", "全部限制" };
            string[] english = { "IDD", "DDD", "Local", "Inside", "Restrict incoming calls", "All Restrictions" };
            // The setting is a comma list whose positions line up with chinese and english, and
            // the loop stops at the shorter one; "1,,1" offers 国际长途 and 市话 (IDD and Local in
            // English).
            string[] _grader = new AppConfigManager().GetModel("ExtensionRegulate_CheckInOut").Split(',');
            for (int i = 0; i < chinese.Length && i < _grader.Length; i++)
            {
                if (_grader[i].Length > 0)
                {
                    cbExtensionGrade.Items.Add(FormLogin._Language == "English" ? english[i] : chinese[i]);
                }
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (txtFJHM.Text.Length <= 0)
            {
                MessageClass.ShowMessages("房间号码 不能为空");
                return;
            }
            if (cbExtensionGrade.Text.Length <= 0)
            {
                MessageClass.ShowMessages("请选择分机等级");
                return;
            }
            // The chosen text goes through FormLogin.GetTypeC, and its result is the value saved
            // and sent.
            string grade = FormLogin.GetTypeC(cbExtensionGrade.Text);
            // Quotes are doubled before splitting and entries are not trimmed; "101,102" becomes
            // ExtensionNum in ('101','102'), and rooms not in the database are simply absent from
            // the list.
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
                info.ExtensionGrade = grade;
                // A non-zero return stops the loop, so rooms earlier in the list keep the new
                // grade and SendEvent is not raised.
                if (employeeManager.Update_Wineshop(info, out errinfo) != 0)
                {
                    MessageClass.ShowMessages("保存失败");
                    return;
                }
            }
            // For rooms 101 and 102 the message is "&&UpdateGrade&&101|102," followed by the
            // grade, naming only the rooms found in the database.
            if (SendEvent != null)
            {
                // &&UpdateGrade&&rooms joined by '|',grade
                SendEvent(string.Format("&&UpdateGrade&&{0},{1}", string.Join("|", list.Select(i => i.ExtensionNum)), grade));
            }
            MessageClass.ShowMessages("保存成功");
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
