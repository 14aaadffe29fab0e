namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// An entry of the consoles' call-record list (FormMainOperator/FormMainOffice listCallRecords); the
    /// consoles only declare the list, so it has no members yet.
    /// </summary>
    public class Record_List
    {
    }
}
