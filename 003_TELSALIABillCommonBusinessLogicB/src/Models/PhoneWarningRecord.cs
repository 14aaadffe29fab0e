/*
 * Holds one phone-warning record row: its date, extension, YJCS text, WarningType and
 * ReservedFile.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_PhoneWarningRecord.
    /// </summary>
    public class PhoneWarningRecord
    {
        public int ID { get; set; }
        public DateTime YJDate { get; set; }
        public string ExtensionNum { get; set; }
        public string YJCS { get; set; }
        public int WarningType { get; set; }
        public string ReservedFile { get; set; }
    }
}
