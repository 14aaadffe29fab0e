namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_Usingpbx.
    /// </summary>
    public class Usingpbx
    {
        public string Brand { get; set; }
        public string Mode { get; set; }
    }
}
