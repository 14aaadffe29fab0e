namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_Mobilarea, or of d_Telephonearea (the area of a landline code).
    /// </summary>
    public class Mobilarea
    {
        public string Area { get; set; }
        public string AreaName { get; set; }
    }
}
