/*
 * Holds one phone-warning setting row. All fields are ints except ReservedFile, which is text.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_PhoneWarning.
    /// </summary>
    public class PhoneWarning
    {
        public int id { get; set; }
        public int IsStart { get; set; }
        public int Intervals { get; set; }
        public int Times { get; set; }
        public int JFPopup { get; set; }
        public int HWTPopup { get; set; }
        public int FJDegrade { get; set; }
        public int WarningType { get; set; }
        public string ReservedFile { get; set; }
    }
}
