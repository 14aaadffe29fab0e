/*
 * English dialog: the base constructor builds the dialog and stores the extension, then this one
 * overwrites the title, message and buttons, leaving the event and handlers unchanged.
 */
namespace HotelManagement
{
    /// <summary>
    /// The English FormTransferPrompt.
    /// </summary>
    public class FormTransferPromptE : FormTransferPrompt
    {
        public FormTransferPromptE(string extensionNum)
            : base(extensionNum)
        {
            this.Text = "Transfer Prompt";
            lblMessage.Text = string.Format("This caller recently talked to extension {0}.\r\nTransfer to extension {0}?", extensionNum);
            btnTransfer.Text = "Transfer";
            btnCancel.Text = "Cancel";
        }
    }
}
