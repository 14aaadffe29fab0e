namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// Opens the licence code (AppConfig AuthorizationCode). The code and its key are hidden data of
    /// the product and are not decoded here: Decrypt decodes nothing and gives an empty string, so
    /// FormLogin's 话务台 licence check refuses exactly as when no code is set.
    /// </summary>
    public class GetCommonInfo
    {
        /// <summary>
        /// The licence key (hidden data; not held here).
        /// </summary>
        public static string key = string.Empty;

        /// <summary>
        /// Gives an empty string for any code: the licence code is hidden data and is not decoded.
        /// </summary>
        public static string Decrypt(string key, string text)
        {
            return string.Empty;
        }
    }
}
