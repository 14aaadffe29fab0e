namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_ContactsList.
    /// </summary>
    public class ContactsList
    {
        public string ContactName { get; set; }
        public string OfficePhone { get; set; }
        public string MobilePhone { get; set; }
    }
}
