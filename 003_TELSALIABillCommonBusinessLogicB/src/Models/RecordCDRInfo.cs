/*
 * Holds one recording call-detail row. StartTime and EndTime are non-nullable DateTimes, and
 * CallDuration is an int rather than text.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_RecordCDR.
    /// </summary>
    public class RecordCDRInfo
    {
        public int ID { get; set; }
        public string OutInID { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string CallDirection { get; set; }
        public string ExtensionNum { get; set; }
        public string CallNumber { get; set; }
        public int CallDuration { get; set; }
        public string TrunkNumber { get; set; }
        public string RecordingPath { get; set; }
        public string ReservedFile { get; set; }
    }
}
