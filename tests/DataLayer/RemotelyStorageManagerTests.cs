/*
 * Runs one remote-storage setting through RemotelyStorageManager: add, update by a where clause on
 * the user name, read back with Select, and delete, with 0 as the success code of each write.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class RemotelyStorageManagerTests
    {
        [Fact]
        public void AddChangeQueryDelete()
        {
            RemotelyStorageManager manager = new RemotelyStorageManager();
            // Eight hex characters of a new GUID give a user name that rows left by earlier runs
            // are unlikely to share, so the where clause matches only this row.
            string user = Guid.NewGuid().ToString("N").Substring(0, 8);
            string where = "UserName='" + user + "'";
            string strReturn;
            RemotelyStorage model = new RemotelyStorage { ConnectionType = "FTP", ServerAddress = "localhost", StoragePath = "/rec", Port = 21, UserName = user, PassWord = "pw", SynMode = "0", UploadCycle = 1, UploadTime = new DateTime(2024, 5, 1, 2, 0, 0) };
            Assert.Equal(0, manager.add(model, out strReturn));

            model.StoragePath = "/rec2";
            Assert.Equal(0, manager.update(model, out strReturn, where));
            DataTable dt = manager.Select(where);
            // The update must change the existing row, not add one, so exactly one row matches.
            Assert.Single(dt.Rows);
            Assert.Equal("/rec2", dt.Rows[0]["StoragePath"]);

            Assert.Equal(0, manager.Delete(where, out strReturn));
            Assert.Empty(manager.Select(where).Rows);
        }
    }
}
