/*
 * Reads and writes key/value settings through AppConfigManager. Seeded keys are read, and a
 * missing key gives an empty string. Update adds a key that does not exist yet, and a second
 * Update changes it.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class AppConfigManagerTests
    {
        [Fact]
        public void SeededKeyIsReadAndAMissingKeyGivesAnEmptyString()
        {
            AppConfigManager appConfigManager = new AppConfigManager();

            // The seeded value holds six entries separated by semicolons.
            Assert.Equal(6, appConfigManager.GetModel("RoomStateName_Wineshop").Split(';').Length);
            Assert.Equal("", appConfigManager.GetModel("NoSuchKey"));
            Assert.Equal("", appConfigManager.GetModel("AuthorizationCode"));
        }

        [Fact]
        public void UpdateOfAMissingKeyAddsItAndASecondUpdateChangesIt()
        {
            AppConfigManager appConfigManager = new AppConfigManager();
            // Eight hex characters of a new GUID give a key no earlier run has used, so the first
            // Update must take the adding path.
            string key = "Phone" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string error;

            Assert.Equal(0, appConfigManager.Update(new AppConfig { ItemKey = key, ItemValue = "admin" }, out error));
            Assert.Equal("", error);
            Assert.Equal("admin", appConfigManager.GetModel(key));

            Assert.Equal(0, appConfigManager.Update(new AppConfig { ItemKey = key, ItemValue = "op1" }, out error));
            Assert.Equal("op1", appConfigManager.GetModel(key));
        }
    }
}
