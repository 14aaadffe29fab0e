/*
 * Holds one operator call record. StartTime, EndTime and CallDuration are kept as text, as
 * OperatorCallRecordManager reads them through ToString().
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of OperatorCallRecord.
    /// </summary>
    public class OperatorCallRecord
    {
        public int ID { get; set; }
        public string CallID { get; set; }
        public string CallNumber { get; set; }
        public string ExtensionNum { get; set; }
        public string JobNum { get; set; }
        public string TrueName { get; set; }
        /// <summary>
        /// Not nullable, so OperatorCallRecordManager leaves it at DateTime.MinValue when the
        /// column is DBNull.
        /// </summary>
        public DateTime CallDate { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string CallDuration { get; set; }
        public string CallType { get; set; }
        public string CallMethod { get; set; }
        public string Area { get; set; }
        public string AreaName { get; set; }
        public string Operating { get; set; }
    }
}
