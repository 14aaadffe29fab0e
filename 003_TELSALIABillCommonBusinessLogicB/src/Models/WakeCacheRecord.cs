/*
 * Holds one row of a pending wake-up: its extension, WakeNum, WakeDate and WakeState.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_WakeCacheRecord.
    /// </summary>
    public class WakeCacheRecord
    {
        public string ExtensionNum { get; set; }
        public int WakeNum { get; set; }
        public DateTime WakeDate { get; set; }
        public int WakeState { get; set; }
        public string ReservedFile { get; set; }
    }
}
