/*
 * Runs SensitiveWordsManager through add, lookup, update of the Words text and delete, finding the
 * new row's ID through GetDataTable because Add takes only the text and returns a status code.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class SensitiveWordsManagerTests
    {
        [Fact]
        public void AddChangeQueryDelete()
        {
            SensitiveWordsManager manager = new SensitiveWordsManager();
            string words = "词" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            Assert.Equal(0, manager.Add(words, out strReturn));

            DataTable dt = manager.GetDataTable("Words='" + words + "'");
            Assert.Single(dt.Rows);
            // Convert.ToInt32 accepts whatever numeric type the ID column is read as, where an
            // unboxing cast to int needs exactly an int.
            int id = Convert.ToInt32(dt.Rows[0]["ID"]);
            SensitiveWords model = manager.GetModel(id);
            Assert.Equal(words, model.Words);
            model.Words = words + "改";
            Assert.Equal(0, manager.Update(model, out strReturn));
            Assert.Equal(words + "改", manager.GetModel(id).Words);

            Assert.Equal(0, manager.Delete("ID=" + id, out strReturn));
            // Once the row is deleted, GetModel gives null for its id.
            Assert.Null(manager.GetModel(id));
        }
    }
}
