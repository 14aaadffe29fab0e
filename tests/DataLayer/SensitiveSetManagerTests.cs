/*
 * Takes a sensitive-set row through SensitiveSetManager: add it by name, find it by that name to
 * learn its id, rename it, then check the change, the count and a page query by id before deleting
 * it.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class SensitiveSetManagerTests
    {
        [Fact]
        public void AddChangeQueryDelete()
        {
            SensitiveSetManager manager = new SensitiveSetManager();
            // The GUID suffix keeps the name unique across runs, which the lookup by name below
            // relies on.
            string name = "敏" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            Assert.Equal(0, manager.Add(new SensitiveSet { SensitiveName = name }, out strReturn));

            SensitiveSet model = Assert.Single(manager.GetModelList("SensitiveName='" + name + "'"));
            model.SensitiveName = name + "改";
            Assert.Equal(0, manager.Update(model, out strReturn));
            string where = "id=" + model.id;
            Assert.Equal(name + "改", manager.GetModelList(where)[0].SensitiveName);
            // SelectCount on the id clause is 1 here and must be 0 after Delete.
            Assert.Equal(1, manager.SelectCount(where));
            Assert.Single(manager.PageSelect(1, 10, where).Rows);

            Assert.Equal(0, manager.Delete(where, out strReturn));
            Assert.Equal(0, manager.SelectCount(where));
        }
    }
}
