using System;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace HotelManagement
{
    /// <summary>
    /// 分机设置: the desk phone this console drives (address, web user and password), the console's
    /// own extension and the phone's audio mode. On saving, Getlogin hands the console the mode key
    /// (marked "亿联话机", the phone whose web keys the consoles press), which it presses on the phone.
    /// </summary>
    public partial class FormExtConfig : Form
    {
        public event Action<string> Getlogin;

        public FormExtConfig()
        {
            InitializeComponent();
            txtPhoneIPAddress.Text = CommMethod.GetConfigValue("PhoneIPAddress");
            txtPhoneUserName.Text = CommMethod.GetConfigValue("PhoneUserName");
            txtPhonePassWord.Text = CommMethod.GetConfigValue("PhonePassWord");
            txtExtensionNum.Text = CommMethod.GetConfigValue("ExtensionNum");
            cbPhoneMode.Text = CommMethod.GetConfigValue("PhoneMode");
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (txtPhoneIPAddress.Text.Trim().Length == 0)
            {
                MessageClass.ShowMessages("话机IP地址不能为空");
                return;
            }
            if (txtExtensionNum.Text.Trim().Length == 0)
            {
                MessageClass.ShowMessages("分机号码不能为空");
                return;
            }
            CommMethod.SetConfigValue("PhoneIPAddress", txtPhoneIPAddress.Text.Trim());
            CommMethod.SetConfigValue("PhoneUserName", txtPhoneUserName.Text.Trim());
            CommMethod.SetConfigValue("PhonePassWord", txtPhonePassWord.Text);
            CommMethod.SetConfigValue("ExtensionNum", txtExtensionNum.Text.Trim());
            CommMethod.SetConfigValue("PhoneMode", cbPhoneMode.Text);
            if (Getlogin != null && cbPhoneMode.Text.Length > 0)
            {
                Getlogin("亿联话机" + cbPhoneMode.Text);
            }
            MessageClass.ShowMessages("保存成功");
            this.DialogResult = DialogResult.OK;
        }
    }
}
