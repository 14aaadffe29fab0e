/*
 * Adds a recording call record, then changes, selects, lists and deletes it by the ID that ADD
 * returns. Update takes a raw set clause, and Select takes a column, a table and a condition.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class RecordCDRManagerTests
    {
        [Fact]
        public void AddChangeQueryDelete()
        {
            RecordCDRManager manager = new RecordCDRManager();
            string strReturn;
            RecordCDRInfo model = new RecordCDRInfo { OutInID = "", StartTime = new DateTime(2024, 5, 1, 9, 0, 0), EndTime = new DateTime(2024, 5, 1, 9, 1, 0), CallDirection = "呼出", ExtensionNum = "8001", CallNumber = "13800000000", CallDuration = 60, RecordingPath = "rec/1.wav" };
            int id = manager.ADD(model, out strReturn);
            // A positive ID means success; on failure, strReturn becomes the assertion message.
            Assert.True(id > 0, strReturn);
            string where = "ID=" + id;

            Assert.Equal(0, manager.Update("set CallDuration=75", where, out strReturn));
            Assert.Equal(75, Convert.ToInt32(manager.Select("CallDuration", "d_RecordCDR", where).Rows[0][0]));
            // OutInID was given as an empty string but is expected to read back as null.
            Assert.True(manager.Select("OutInID", "d_RecordCDR", where).Rows[0].IsNull(0));
            model = Assert.Single(manager.GetModeListCDR(where));
            Assert.Equal("rec/1.wav", model.RecordingPath);

            Assert.Equal(0, manager.Delete(where, out strReturn));
            Assert.Empty(manager.GetModeListCDR(where));
        }
    }
}
