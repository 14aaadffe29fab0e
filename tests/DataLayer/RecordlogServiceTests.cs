/*
 * Exercises one record-log row through the RecordlogService data-access object obtained by name
 * from FactoryClass, covering insert, reads by id and by where clause, three update paths,
 * deletion and the lookups after it; each step depends on the row the previous one left.
 */
using System;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class RecordlogServiceTests
    {
        [Fact]
        public void AddChangeQueryDelete()
        {
            // The object returned by the factory is cast to IRecordlogService, and the cast throws
            // if it does not implement that interface.
            IRecordlogService service = (IRecordlogService)FactoryClass.CreateDataAccess("RecordlogService");
            string strReturn;
            // Add returns the new RecordLogID, and strReturn serves as the failure message when it
            // is not positive.
            int id = service.Add(new Recordlog { CallRecordID = 11, SavePath = "rec", FileName = "a.wav", RecordText = "" }, out strReturn);
            Assert.True(id > 0, strReturn);
            string where = "RecordLogID=" + id;
            Assert.True(service.Exists(id));
            // The empty RecordText given to Add must read back as a database NULL.
            Assert.True(service.GetDataTable(where).Rows[0].IsNull("RecordText"));

            Recordlog model = service.GetModel(id);
            Assert.Equal("a.wav", model.FileName);
            model.FileName = "b.wav";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal(0, service.Update_New(where, "task_id_IN='t1'", out strReturn));
            service.UpdateYuYin(id.ToString(), "你好");
            Assert.Equal("b.wav", service.GetObject("FileName", where));
            Assert.Equal("t1", service.GetObject("task_id_IN", where, "RecordLogID"));
            Assert.Equal("你好", service.GetObject("RecordText", where));

            // Called with "RepeatUpdate" and "11,12", this must change the row's CallRecordID from
            // the 11 given to Add to 12, as the next assertion checks.
            service.UpdateYuYin("RepeatUpdate", "11,12");
            Assert.Equal(12, Convert.ToInt32(service.GetObject("CallRecordID", where)));

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(id));
            // After deletion GetModel gives null rather than throwing.
            Assert.Null(service.GetModel(id));
        }
    }
}
