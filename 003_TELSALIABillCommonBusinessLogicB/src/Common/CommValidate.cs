using System;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// Checks of values before they go to the database.
    /// </summary>
    public class CommValidate
    {
        /// <summary>
        /// Gives DBNull for a null or empty value, else the value itself.
        /// </summary>
        public static object ConvertEmptyOrNull(object value)
        {
            if (value == null || value.ToString() == string.Empty)
            {
                return DBNull.Value;
            }
            return value;
        }
    }
}
