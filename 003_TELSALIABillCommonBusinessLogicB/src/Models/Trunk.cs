namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_Trunk.
    /// </summary>
    public class Trunk
    {
        public string CallOutNum { get; set; }
    }
}
