/*
 * Asks for the logged-in operator's password before exit. The constructor stores the login name,
 * with null becoming "". OK loads that user's admin row and compares its PassWord with the trimmed
 * input. DialogResult becomes OK only on a match, and Cancel sets Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 退出确认: the logged-in operator's password, checked as FormLogin checks it; OK only when it
    /// matches, so the console closes only then.
    /// </summary>
    public partial class FormExitConfrim : Form
    {
        private string _loginName;
        private AdminManager adminManager = new AdminManager();

        public FormExitConfrim(string loginName)
        {
            InitializeComponent();
            _loginName = loginName ?? "";
            lblUserName.Text = _loginName;
        }

        private void FormExitConfrim_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Exit";
                lblUser.Text = "User:";
                lblPwd.Text = "Password:";
                btnOK.Text = "OK";
                btnCancel.Text = "Cancel";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strLogPass = txtPwd.Text.Trim();
            if (strLogPass.Length == 0)
            {
                MessageClass.ShowMessages("密码不能为空");
                return;
            }
            try
            {
                // The typed password is compared here, not put into the SQL text.
                DataTable dt = adminManager.GetDataTable(string.Format(" UserName='{0}'", _loginName.Replace("'", "''")));
                // A missing table, no row or a different password all give the same message. The
                // comparison is exact and case-sensitive, while spaces around the typed text are
                // ignored.
                if (dt == null || dt.Rows.Count <= 0 || Convert.ToString(dt.Rows[0]["PassWord"]) != strLogPass)
                {
                    MessageClass.ShowMessages("密码错误");
                    return;
                }
            }
            catch (Exception ex)
            {
                // On a database error the dialog stays open with no result set.
                MessageClass.ShowMessages("数据库连接失败:" + ex.Message);
                return;
            }
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
