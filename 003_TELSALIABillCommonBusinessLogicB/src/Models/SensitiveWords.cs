namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of s_SensitiveWords.
    /// </summary>
    public class SensitiveWords
    {
        public int Id { get; set; }
        public string Words { get; set; }
    }
}
