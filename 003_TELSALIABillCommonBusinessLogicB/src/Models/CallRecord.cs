namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_CallRecord.
    /// </summary>
    public class CallRecord
    {
        public string ExtensionNum { get; set; }
        public string CallNumber { get; set; }
        public decimal? Charge { get; set; }
    }
}
