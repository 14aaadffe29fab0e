/*
 * Creates the warning settings data access object through FactoryClass and walks one row through
 * add, update, count, paged select and delete. The row is marked with a random ReservedFile so
 * that its generated id can be found after Add.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class PhoneWarningServiceTests
    {
        [Fact]
        public void AddChangeQueryDelete()
        {
            IPhoneWarningService service = (IPhoneWarningService)FactoryClass.CreateDataAccess("PhoneWarningService");
            string mark = Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            PhoneWarning model = new PhoneWarning { IsStart = 1, Intervals = 5, Times = 3, JFPopup = 1, HWTPopup = 0, FJDegrade = 1, WarningType = 2, ReservedFile = mark };
            Assert.Equal(0, service.Add(model, out strReturn));

            DataTable dt = service.GetDataTable("ReservedFile='" + mark + "'");
            Assert.Single(dt.Rows);
            // Add does not hand back the id, so it is read from the row found by the mark; Update
            // needs it.
            model.id = Convert.ToInt32(dt.Rows[0]["id"]);
            model.Times = 4;
            Assert.Equal(0, service.Update(model, out strReturn));
            string where = "id=" + model.id;
            Assert.Equal(4, Convert.ToInt32(service.GetDataTable(where).Rows[0]["Times"]));
            Assert.Equal(1, service.SelectCount(where));
            Assert.Single(service.PageSelect(1, 10, where).Rows);

            Assert.Equal(0, service.Delete(where, out strReturn));
            // After the delete, the count for that id is 0.
            Assert.Equal(0, service.SelectCount(where));
        }
    }
}
