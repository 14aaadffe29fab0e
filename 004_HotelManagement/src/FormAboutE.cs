/*
 * Re-labels the Chinese about box in English; the base constructor runs first, so these texts
 * replace its ones.
 */
namespace HotelManagement
{
    /// <summary>
    /// The English FormAbout.
    /// </summary>
    public class FormAboutE : FormAbout
    {
        public FormAboutE()
        {
            this.Text = "About";
            lblProduct.Text = "Hotel Operator Console";
            lblVersion.Text = "Version: " + Version;
            btnOK.Text = "OK";
        }
    }
}
