namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of AppConfig.
    /// </summary>
    public class AppConfig
    {
        public string ItemKey { get; set; }
        public string ItemValue { get; set; }
    }
}
