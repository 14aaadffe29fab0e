/*
 * Reads every exchange row through an empty where clause and requires the first row's Brand and
 * Mode to equal the TFJPBXBrand and TFJPBXMode application settings.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using Xunit;

namespace Tests.DataLayer
{
    public class UsingpbxManagerTests
    {
        [Fact]
        public void ExchangeInUseMatchesTheBrandSetting()
        {
            var list = new UsingpbxManager().GetModelList("");

            Assert.Equal(new AppConfigManager().GetModel("TFJPBXBrand"), list[0].Brand);
            Assert.Equal(new AppConfigManager().GetModel("TFJPBXMode"), list[0].Mode);
        }
    }
}
