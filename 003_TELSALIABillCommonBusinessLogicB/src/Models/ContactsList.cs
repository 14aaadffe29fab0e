/*
 * Holds one contact row: the person, their company, department and title, their mail, office and
 * mobile numbers, and ContactsDirectoryID, an int.
 */
namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_ContactsList.
    /// </summary>
    public class ContactsList
    {
        public int ID { get; set; }
        public string UserName { get; set; }
        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string JobTitle { get; set; }
        public string Mail { get; set; }
        public int ContactsDirectoryID { get; set; }
        public string ContactName { get; set; }
        public string OfficePhone { get; set; }
        public string MobilePhone { get; set; }
    }
}
