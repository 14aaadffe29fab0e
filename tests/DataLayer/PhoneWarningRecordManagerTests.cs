/*
 * Walks one warning record through add, read, update, count, paged select and delete, keyed by a
 * random extension. A second test checks that a failing statement gives a nonzero result and the
 * database message.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class PhoneWarningRecordManagerTests
    {
        [Fact]
        public void AddChangeQueryDelete()
        {
            PhoneWarningRecordManager manager = new PhoneWarningRecordManager();
            string ext = Guid.NewGuid().ToString("N").Substring(0, 8);
            string where = "ExtensionNum='" + ext + "'";
            string strReturn;
            PhoneWarningRecord model = new PhoneWarningRecord { YJDate = new DateTime(2024, 5, 1, 8, 30, 0), ExtensionNum = ext, YJCS = "80%", WarningType = 1, ReservedFile = "" };
            Assert.Equal(0, manager.Add(model, out strReturn));

            // Assert.Single also returns the one record, which is then changed and written back.
            model = Assert.Single(manager.GetModelList(where));
            Assert.Equal(new DateTime(2024, 5, 1, 8, 30, 0), model.YJDate);
            model.YJCS = "100%";
            Assert.Equal(0, manager.Update(model, out strReturn));
            Assert.Equal("100%", manager.GetModelList(where)[0].YJCS);
            Assert.Equal(1, manager.SelectCount(where));
            // Page 1 of size 10 with the same condition holds the single row.
            Assert.Single(manager.PageSelect(1, 10, where).Rows);

            Assert.Equal(0, manager.Delete(where, out strReturn));
            Assert.Empty(manager.GetModelList(where));
        }

        [Fact]
        public void FailingStatementReturnsNonZeroAndTheMessage()
        {
            string strReturn;
            // An unknown column makes the statement fail; the message returned in strReturn names
            // it.
            Assert.NotEqual(0, new PhoneWarningRecordManager().Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
