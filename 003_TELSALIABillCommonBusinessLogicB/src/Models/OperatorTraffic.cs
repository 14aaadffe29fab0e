/*
 * Holds one operator's traffic counts: calls answered, missed, in, out, consultations and blind
 * transfers, identified by JobNum and TrueName.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of OperatorTraffic.
    /// </summary>
    public class OperatorTraffic
    {
        public string JobNum { get; set; }
        public string TrueName { get; set; }
        public int AnswerCount { get; set; }
        public int MissedCount { get; set; }
        public int CallInCout { get; set; }
        public int CallOutCount { get; set; }
        public int ConsultationCount { get; set; }
        public int BlindTransferCount { get; set; }
        public string ReservedFile { get; set; }
    }
}
