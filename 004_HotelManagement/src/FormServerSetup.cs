/*
 * Loads the database connection string and the billing endpoint from configuration into the
 * dialog, then writes the edited values back when confirmed. The connection string is split and
 * rebuilt with DbConnectionStringBuilder, whose key lookup ignores case, and ToPort keeps port
 * values inside the 0 to 65535 range the NumericUpDown controls accept.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 服务器设置：数据库连接（ConnectionString）与计费管理端（TCPIP/TCPPort）
    /// </summary>
    public partial class FormServerSetup : Form
    {
        /// <summary>
        /// 打开来源（如 "login"）
        /// </summary>
        private string _strType = "";

        public FormServerSetup(string strType)
        {
            InitializeComponent();
            _strType = strType;
        }

        private void FormServerSetup_Load(object sender, EventArgs e)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = CommMethod.GetConfigValue("ConnectionString");
            txtServer.Text = GetValue(builder, "Server");
            // Assigning a value outside the control's range throws, so a missing, non-numeric or
            // out-of-range port such as "70000" becomes 3306 instead.
            numPort.Value = ToPort(GetValue(builder, "Port"), 3306);
            txtDatabase.Text = GetValue(builder, "Database");
            txtUid.Text = GetValue(builder, "Uid");
            txtPwd.Text = GetValue(builder, "Pwd");
            txtTCPIP.Text = CommMethod.GetConfigValue("TCPIP");
            // An unset or invalid billing port shows as 0.
            numTCPPort.Value = ToPort(CommMethod.GetConfigValue("TCPPort"), 0);
        }

        /// <summary>
        /// 确定：保存设置
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            // Starting from the stored string keeps any keys other than the five edited below.
            builder.ConnectionString = CommMethod.GetConfigValue("ConnectionString");
            builder["Server"] = txtServer.Text.Trim();
            builder["Port"] = numPort.Value.ToString();
            builder["Database"] = txtDatabase.Text.Trim();
            builder["Uid"] = txtUid.Text.Trim();
            // The password is kept exactly as typed, unlike the trimmed fields.
            builder["Pwd"] = txtPwd.Text;
            CommMethod.SetConfigValue("ConnectionString", builder.ConnectionString);
            CommMethod.SetConfigValue("TCPIP", txtTCPIP.Text.Trim());
            CommMethod.SetConfigValue("TCPPort", numTCPPort.Value.ToString());
            // Setting DialogResult closes the dialog when it is shown modally and reports OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private static string GetValue(DbConnectionStringBuilder builder, string key)
        {
            object value;
            // An absent key reads as an empty string.
            return builder.TryGetValue(key, out value) ? Convert.ToString(value) : "";
        }

        private static decimal ToPort(string value, int defaultPort)
        {
            int port;
            return int.TryParse(value, out port) && port >= 0 && port <= 65535 ? port : defaultPort;
        }
    }
}
