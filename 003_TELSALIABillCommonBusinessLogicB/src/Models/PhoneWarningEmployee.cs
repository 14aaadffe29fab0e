namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_PhoneWarningEmployee.
    /// </summary>
    public class PhoneWarningEmployee
    {
        public int ID { get; set; }
        public int EmployeeID { get; set; }
    }
}
