/*
 * Runs the same add, find, update and delete cycle for SensitiveStatisticsManager, also checking
 * that SensitiveDate is unchanged when only SensitiveCount goes from 1 to 2.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class SensitiveStatisticsManagerTests
    {
        [Fact]
        public void AddChangeQueryDelete()
        {
            SensitiveStatisticsManager manager = new SensitiveStatisticsManager();
            string name = "统" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            Assert.Equal(0, manager.Add(new SensitiveStatistics { SensitiveName = name, SensitiveDate = new DateTime(2024, 5, 1), SensitiveCount = 1 }, out strReturn));

            // Add gives only a status code here, so the row is located by its unique name to learn
            // its id.
            SensitiveStatistics model = Assert.Single(manager.GetModelList("SensitiveName='" + name + "'"));
            model.SensitiveCount = 2;
            Assert.Equal(0, manager.Update(model, out strReturn));
            string where = "id=" + model.id;
            Assert.Equal(2, manager.GetModelList(where)[0].SensitiveCount);
            // The date was given only to Add, so Update must keep it as it was.
            Assert.Equal(new DateTime(2024, 5, 1), manager.GetModelList(where)[0].SensitiveDate);
            Assert.Equal(1, manager.SelectCount(where));
            Assert.Single(manager.PageSelect(1, 10, where).Rows);

            Assert.Equal(0, manager.Delete(where, out strReturn));
            Assert.Equal(0, manager.SelectCount(where));
        }
    }
}
