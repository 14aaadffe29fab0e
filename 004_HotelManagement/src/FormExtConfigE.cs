/*
 * Subclasses FormExtConfig and, after the base constructor has built the controls and loaded the
 * stored values, replaces the Chinese captions with English ones; validation and saving stay
 * inherited.
 */
namespace HotelManagement
{
    /// <summary>
    /// The English FormExtConfig.
    /// </summary>
    public class FormExtConfigE : FormExtConfig
    {
        public FormExtConfigE()
        {
            this.Text = "Extension Settings";
            tsbSave.Text = "Save";
            lblPhoneIPAddress.Text = "Phone IP:";
            lblPhoneUserName.Text = "User:";
            lblPhonePassWord.Text = "Password:";
            lblExtensionNum.Text = "Extension:";
            lblPhoneMode.Text = "Phone mode:";
        }
    }
}
