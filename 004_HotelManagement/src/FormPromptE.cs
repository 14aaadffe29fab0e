/*
 * An English-captioned FormPrompt that keeps the base form's loading and saving.
 */
namespace HotelManagement
{
    /// <summary>
    /// The English FormPrompt.
    /// </summary>
    public class FormPromptE : FormPrompt
    {
        /// <summary>
        /// The base constructor runs first, so the controls already exist; only their captions
        /// change here.
        /// </summary>
        public FormPromptE()
        {
            this.Text = "Smart Prompt";
            tsbSave.Text = "Save";
            cbTransferPrompt.Text = "Offer to transfer a caller back";
            lblTransferPromptTime.Text = "Within (minutes):";
            cbAntiHarass.Text = "Anti-harassment warning";
        }
    }
}
