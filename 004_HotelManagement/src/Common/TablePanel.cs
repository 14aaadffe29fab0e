using System.Windows.Forms;

namespace HotelManagement.Common
{
    /// <summary>
    /// A room or extension tile of a console and the extension it shows.
    /// </summary>
    public class TablePanel
    {
        public Panel Pan { get; set; }

        public string ExtensionNum { get; set; }
    }
}
