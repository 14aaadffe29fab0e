namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_department.
    /// </summary>
    public class Department
    {
        public int DepartmentID { get; set; }
        public string DepartmentName { get; set; }
    }
}
