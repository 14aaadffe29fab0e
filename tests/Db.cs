using System.Configuration;

namespace Tests
{
    /// <summary>The test database that scripts/db.sh starts and loads.</summary>
    internal static class Db
    {
        public static string CnString
        {
            get { return ConfigurationManager.AppSettings["ConnectionString"]; }
        }
    }
}
