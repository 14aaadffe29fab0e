/*
 * Inserts call records for a fresh extension at times around a check-in. It then checks that
 * GetModelList, filtered by date and extension, returns only the calls from the check-in on, and
 * that their charges add up as the check-in total needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class CallrecordManagerTests
    {
        [Fact]
        public void CheckInSumsTheChargesOfCallsSinceTheCheckInTime()
        {
            string ext = "T" + new Random().Next(100000, 999999);
            DateTime checkIn = new DateTime(2024, 5, 1, 12, 0, 0);
            // Four calls follow: one an hour before check-in charged 9, then one, two and three
            // hours after, charged 1.5, 2.25 and null.
            const string insert = "insert into d_CallRecord (ExtensionNum, CallNumber, CallDate, CallDirection, Charge) values (?Ext, '13800101234', ?Date, 0, ?Charge)";
            Assert.Equal(0, MySqlExecuter.ExecuteSQL(Db.CnString, insert, new MySqlParameter("?Ext", ext), new MySqlParameter("?Date", checkIn.AddHours(-1)), new MySqlParameter("?Charge", 9m)));
            Assert.Equal(0, MySqlExecuter.ExecuteSQL(Db.CnString, insert, new MySqlParameter("?Ext", ext), new MySqlParameter("?Date", checkIn.AddHours(1)), new MySqlParameter("?Charge", 1.5m)));
            Assert.Equal(0, MySqlExecuter.ExecuteSQL(Db.CnString, insert, new MySqlParameter("?Ext", ext), new MySqlParameter("?Date", checkIn.AddHours(2)), new MySqlParameter("?Charge", 2.25m)));
            Assert.Equal(0, MySqlExecuter.ExecuteSQL(Db.CnString, insert, new MySqlParameter("?Ext", ext), new MySqlParameter("?Date", checkIn.AddHours(3)), new MySqlParameter("?Charge", DBNull.Value)));

            List<CallRecord> list = new CallrecordManager().GetModelList(string.Format(" CallDate>='{0}' AND ExtensionNum='{1}' ", "2024-05-01 12:00:00", ext));

            // The call before check-in is left out, leaving three.
            Assert.Equal(3, list.Count);
            Assert.Null(list[2].Charge);
            // Sum over nullable decimals skips the null, so 1.5 + 2.25 = 3.75; the 9 from before
            // check-in is not counted.
            Assert.Equal(3.75m, list.Sum(c => c.Charge));
        }
    }
}
