namespace HotelManagement
{
    /// <summary>
    /// The English FormAntiHarass: the middleware's warning for the extension only.
    /// </summary>
    public class FormAntiHarassE : FormAntiHarass
    {
        public FormAntiHarassE(string extensionNum)
            : base(extensionNum, "", "", "")
        {
            this.Text = "Anti-harassment Warning";
            lblMessage.Text = string.Format("Extension {0} has triggered\r\nthe anti-harassment warning!", extensionNum);
            btnOK.Text = "OK";
        }
    }
}
