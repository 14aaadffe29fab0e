/*
 * Holds one sensitive-word count row: the word, its date and its count.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of SensitiveStatistics.
    /// </summary>
    public class SensitiveStatistics
    {
        public int id { get; set; }
        public string SensitiveName { get; set; }
        public DateTime SensitiveDate { get; set; }
        public int SensitiveCount { get; set; }
    }
}
