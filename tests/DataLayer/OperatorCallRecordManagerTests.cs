/*
 * Adds the same operator call record twice under one fresh CallID and reads the two back, newest
 * first. It then updates the newest as answered and hung up, checking that the older one is
 * untouched and the call date survives the update.
 */
using System;
using System.Collections.Generic;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class OperatorCallRecordManagerTests
    {
        [Fact]
        public void IncomingCallIsAddedThenAnsweredAndHungUpOnTheNewestRecord()
        {
            OperatorCallRecordManager manager = new OperatorCallRecordManager();
            string callId = Guid.NewGuid().ToString("N");
            // The order by clause rides inside the condition, so GetOperatorCallRecords is
            // expected to append it as given; the highest ID comes first.
            string where = string.Format(" CallID='{0}' order by ID desc", callId);
            string error;
            OperatorCallRecord op = new OperatorCallRecord { CallID = callId, CallNumber = "13800101234", ExtensionNum = "8001", JobNum = "admin",
                TrueName = "管理员", CallType = "呼入", CallMethod = "未接", CallDate = new DateTime(2024, 5, 1, 9, 0, 0), Area = "010", AreaName = "北京" };
            Assert.Equal(0, manager.Add(op, out error));
            // A second Add of the same object gives a second row, so CallID does not have to be
            // unique.
            Assert.Equal(0, manager.Add(op, out error));

            List<OperatorCallRecord> list = manager.GetOperatorCallRecords(where);
            Assert.Equal(2, list.Count);
            Assert.True(list[0].ID > list[1].ID);
            // StartTime is a string and reads back empty before the call is answered.
            Assert.Equal("", list[0].StartTime);

            OperatorCallRecord newest = list[0];
            newest.CallMethod = "已接";
            newest.StartTime = "2024-05-01 09:00:05";
            newest.Operating = "正常挂断";
            Assert.Equal(0, manager.Update(newest, out error));
            Assert.Equal("", error);

            list = manager.GetOperatorCallRecords(where);
            Assert.Equal("已接", list[0].CallMethod);
            Assert.Equal("正常挂断", list[0].Operating);
            Assert.Equal(new DateTime(2024, 5, 1, 9, 0, 0), list[0].CallDate);
            // The older record still reads 未接, so Update is expected to change only the row with
            // the newest record's ID.
            Assert.Equal("未接", list[1].CallMethod);
        }
    }
}
