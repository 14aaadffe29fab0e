/*
 * Holds one recording-log row: where the file is saved, its recognised text, and the file names
 * and task ids for the IN and OUT sides.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_recordlog.
    /// </summary>
    public class Recordlog
    {
        public int RecordLogID { get; set; }
        public int CallRecordID { get; set; }
        public string SavePath { get; set; }
        public string FileName { get; set; }
        public string RecordText { get; set; }
        public string FileINName { get; set; }
        public string task_id_IN { get; set; }
        public string FileOUTName { get; set; }
        public string task_id_OUT { get; set; }
    }
}
