namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_Outputintegration.
    /// </summary>
    public class Outputintegration
    {
        public int State { get; set; }
        public int IsCheckInOut { get; set; }
        public int IsWare { get; set; }
    }
}
