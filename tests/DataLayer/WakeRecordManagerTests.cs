/*
 * Stores three wake records for one fresh extension, two with an empty WakeResult and one with a
 * result, then checks that a where clause with an appended order by returns only the two pending
 * records, newest id first.
 */
using System;
using System.Collections.Generic;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class WakeRecordManagerTests
    {
        [Fact]
        public void NewestPendingWakeRecordComesFirst()
        {
            string ext = "W" + new Random().Next(100000, 999999);
            WakeRecordManager manager = new WakeRecordManager();
            string error;
            Assert.Equal(0, manager.Add(new WakeRecord { ExtensionNum = ext, EmployeeName = "李四", WakeDate = new DateTime(2030, 1, 2, 7, 0, 0), WakeResult = "", ReservedFile = "" }, out error));
            Assert.Equal(0, manager.Add(new WakeRecord { ExtensionNum = ext, EmployeeName = "李四", WakeDate = new DateTime(2030, 1, 3, 7, 0, 0), WakeResult = "", ReservedFile = "" }, out error));
            Assert.Equal(0, manager.Add(new WakeRecord { ExtensionNum = ext, EmployeeName = "李四", WakeDate = new DateTime(2030, 1, 4, 7, 0, 0), WakeResult = "成功", ReservedFile = "" }, out error));

            // GetModels accepts an order by clause appended to the condition; descending
            // WakeRecordID puts the pending record added last first.
            List<WakeRecord> pending = manager.GetModels(string.Format("WakeResult='' and ExtensionNum='{0}' order by WakeRecordID desc", ext));

            Assert.Equal(2, pending.Count);
            // The second Add has the higher id of the two pending rows, so its WakeDate comes
            // first; the third row is left out by its non-empty WakeResult.
            Assert.Equal(new DateTime(2030, 1, 3, 7, 0, 0), pending[0].WakeDate);
        }
    }
}
