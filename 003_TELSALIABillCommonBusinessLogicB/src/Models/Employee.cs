/*
 * Holds one employee and extension row. Charge and the three dates are nullable, so a missing
 * value stays null instead of becoming 0 or DateTime.MinValue.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_Employee.
    /// </summary>
    public class Employee
    {
        public int EmployeeID { get; set; }
        public string ExtensionNum { get; set; }
        public string CallNumber { get; set; }
        public string EmployeeName { get; set; }
        public int DepartmentID { get; set; }
        public string RoomState { get; set; }
        public string ExtensionGrade { get; set; }
        public string TeamNumber { get; set; }
        public string LanguageType { get; set; }
        public string ReservedFile { get; set; }
        public string QueueWeight { get; set; }
        public string VoicemailPassWord { get; set; }
        public int ISDowngrade { get; set; }
        public int MonthPercentWarning { get; set; }
        /// <summary>
        /// Unlike Charge below, MonthChargeLimit is a non-nullable decimal, so it can't mark "no
        /// limit" with null.
        /// </summary>
        public decimal MonthChargeLimit { get; set; }
        public decimal? Charge { get; set; }
        /// <summary>
        /// Nullable, so null means no date is set.
        /// </summary>
        public DateTime? CheckInDate { get; set; }
        public DateTime? WakeDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
    }
}
