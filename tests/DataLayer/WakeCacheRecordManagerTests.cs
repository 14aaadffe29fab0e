/*
 * Adds a pending wake-call cache row through WakeCacheRecordManager and reads its WakeDate back
 * with a direct parameterised query, without going through the manager's own reads.
 */
using System;
using Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class WakeCacheRecordManagerTests
    {
        [Fact]
        public void PendingWakeCallIsStored()
        {
            // A random six-digit suffix after "W" keeps this run's extension apart from rows left
            // by earlier runs.
            string ext = "W" + new Random().Next(100000, 999999);
            DateTime wake = new DateTime(2030, 1, 2, 7, 30, 0);
            string error;
            WakeCacheRecord mode = new WakeCacheRecord { ExtensionNum = ext, WakeNum = 3, WakeDate = wake, WakeState = -1, ReservedFile = "2030-01-02 07:30:00" };

            Assert.Equal(0, new WakeCacheRecordManager().Add(mode, out error));

            object stored = MySqlExecuter.ExecuteScalar(Db.CnString, "select WakeDate from d_WakeCacheRecord where ExtensionNum=?Ext and WakeState=-1 and WakeNum=3", new MySqlParameter("?Ext", ext));
            // Both values are compared as objects, so the column must come back as a DateTime
            // equal to wake to the tick.
            Assert.Equal(wake, stored);
        }
    }
}
