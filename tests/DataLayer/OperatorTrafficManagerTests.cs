/*
 * Adds two traffic rows for a fresh operator job number and sums their counts in SQL. This checks
 * that each row stores the increment it was given rather than a running total.
 */
using System;
using Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class OperatorTrafficManagerTests
    {
        [Fact]
        public void EachTrafficRowCarriesItsIncrement()
        {
            string job = "op" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string error;
            OperatorTrafficManager manager = new OperatorTrafficManager();
            // ReservedFile carries a time text here; CallOutCount is not set, so it keeps its
            // default.
            Assert.Equal(0, manager.Add(new OperatorTraffic { JobNum = job, TrueName = "话务员", AnswerCount = 1, ReservedFile = "2024-05-01 09:00:00" }, out error));
            Assert.Equal(0, manager.Add(new OperatorTraffic { JobNum = job, TrueName = "话务员", CallOutCount = 1, AnswerCount = 1, ReservedFile = "2024-05-01 09:10:00" }, out error));

            object answered = MySqlExecuter.ExecuteScalar(Db.CnString, "select sum(AnswerCount) from OperatorTraffic where JobNum=?Job", new MySqlParameter("?Job", job));
            object calledOut = MySqlExecuter.ExecuteScalar(Db.CnString, "select sum(CallOutCount) from OperatorTraffic where JobNum=?Job", new MySqlParameter("?Job", job));
            // Answers add up to 1 + 1 = 2, and call-outs to 0 + 1 = 1.
            Assert.Equal(2, Convert.ToInt32(answered));
            Assert.Equal(1, Convert.ToInt32(calledOut));
        }
    }
}
