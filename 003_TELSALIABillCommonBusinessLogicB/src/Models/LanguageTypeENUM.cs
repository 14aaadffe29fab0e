namespace TELSALIA.BillCommon.Models.CustomModel.Enums
{
    /// <summary>
    /// The language of the program's texts and messages.
    /// </summary>
    public enum LanguageTypeENUM
    {
        Chinese,
        English
    }
}
