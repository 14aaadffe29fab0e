using System;
using System.Reflection;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.DALFactory
{
    /// <summary>
    /// Creates the data-access service of the given name from the MySQL DAL assembly, which is loaded
    /// by name (this assembly does not reference it), with the connection string from the program's
    /// settings (CommMethod.GetConfigValue("ConnectionString")).
    /// </summary>
    public class FactoryClass
    {
        private const string AssemblyName = "TELSALIA.BillCommon.DataAccess.MySQLDAL";

        public static object CreateDataAccess(string className)
        {
            string cnString = CommMethod.GetConfigValue("ConnectionString");
            Type type = Assembly.Load(AssemblyName).GetType(AssemblyName + "." + className, true);
            return Activator.CreateInstance(type, cnString);
        }
    }
}
