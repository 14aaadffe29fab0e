/*
 * Changes the logged-in user's password. Save checks that the old and new fields are filled and
 * that the new entry matches its confirmation, then reads the user's row through AdminManager,
 * compares its PassWord column with the typed old password, and calls UpdatePassWord, treating any
 * non-empty msg as failure. Every password is trimmed before comparing or saving, so leading and
 * trailing spaces never count. DialogResult is set to OK only on success, which closes the form
 * when it is shown modally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 修改密码 of the logged-in user (FormLogin.LoginName): the old password must match, the new one
    /// be typed twice alike.
    /// </summary>
    public partial class FormUPPwd : Form
    {
        private AdminManager adminManager = new AdminManager();

        public FormUPPwd()
        {
            InitializeComponent();
            lblUserName.Text = FormLogin.LoginName;
        }

        private void FormUPPwd_Load(object sender, EventArgs e)
        {
            if (FormLogin._Language == "English")
            {
                this.Text = "Change Password";
                tsbSave.Text = "Save";
                lblUser.Text = "User:";
                lblOldPwd.Text = "Old password:";
                lblNewPwd.Text = "New password:";
                lblConfirmPwd.Text = "Confirm:";
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // A null login name becomes empty; doubled quotes keep a name such as O'Neil inside
            // the SQL literal.
            string loginName = (FormLogin.LoginName ?? "").Replace("'", "''");
            if (txtOldPwd.Text.Trim().Length == 0 || txtNewPwd.Text.Trim().Length == 0)
            {
                MessageClass.ShowMessages("密码不能为空");
                return;
            }
            if (txtNewPwd.Text.Trim() != txtConfirmPwd.Text.Trim())
            {
                MessageClass.ShowMessages("两次输入的密码不一致");
                return;
            }
            try
            {
                // The typed password is compared here, not put into the SQL text.
                DataTable dt = adminManager.GetDataTable(string.Format(" UserName='{0}'", loginName));
                // No table, no matching row and a wrong password all give the same message.
                if (dt == null || dt.Rows.Count <= 0 || Convert.ToString(dt.Rows[0]["PassWord"]) != txtOldPwd.Text.Trim())
                {
                    MessageClass.ShowMessages("原密码错误");
                    return;
                }
                string msg;
                // This takes the login name as typed, not the quote-doubled form.
                adminManager.UpdatePassWord(FormLogin.LoginName, txtNewPwd.Text.Trim(), out msg);
                if (msg.Length > 0)
                {
                    MessageClass.ShowMessages("修改失败");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the update ends here, with its message
                // appended.
                MessageClass.ShowMessages("数据库连接失败:" + ex.Message);
                return;
            }
            MessageClass.ShowMessages("修改成功");
            this.DialogResult = DialogResult.OK;
        }
    }
}
