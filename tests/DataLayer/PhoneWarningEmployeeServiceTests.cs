/*
 * Runs add, update, query and delete on the warning employee data access object, created by name
 * through FactoryClass, for one row with a random ID.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class PhoneWarningEmployeeServiceTests
    {
        [Fact]
        public void AddChangeQueryDelete()
        {
            IPhoneWarningEmployeeService service = (IPhoneWarningEmployeeService)FactoryClass.CreateDataAccess("PhoneWarningEmployeeService");
            int id = new Random().Next(100000, 900000);
            string where = "ID=" + id;
            string strReturn;
            // The caller sets the ID, so Update and Delete can address the row by it.
            Assert.Equal(0, service.Add(new PhoneWarningEmployee { ID = id, EmployeeID = 7 }, out strReturn));

            Assert.Equal(0, service.Update(new PhoneWarningEmployee { ID = id, EmployeeID = 8 }, out strReturn));
            DataTable dt = service.GetDataTable(where);
            Assert.Single(dt.Rows);
            // The column is read through Convert.ToInt32, so the test does not depend on the
            // integer type the table gives back.
            Assert.Equal(8, Convert.ToInt32(dt.Rows[0]["EmployeeID"]));

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.Empty(service.GetDataTable(where).Rows);
        }
    }
}
