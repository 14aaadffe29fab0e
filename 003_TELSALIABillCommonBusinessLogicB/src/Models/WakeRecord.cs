/*
 * Holds one wake-up result row. WakeRecordManager leaves WakeDate at DateTime.MinValue when the
 * column is DBNull.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_WakeRecord.
    /// </summary>
    public class WakeRecord
    {
        public string ExtensionNum { get; set; }
        public string EmployeeName { get; set; }
        public DateTime WakeDate { get; set; }
        public string WakeResult { get; set; }
        public string ReservedFile { get; set; }
    }
}
