namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of SensitiveSet.
    /// </summary>
    public class SensitiveSet
    {
        public int id { get; set; }
        public string SensitiveName { get; set; }
    }
}
