/*
 * Loads the mobile and landline area tables, then checks GetModelByCallNum. A known mobile prefix,
 * or a landline with area code 010 or 0755, gives its area. An unknown mobile prefix or a short
 * internal extension gives null.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using Xunit;

namespace Tests.DataLayer
{
    public class MobilareaManagerTests
    {
        [Fact]
        public void LoadedLibrariesGiveTheAreaOfMobileAndLandlineNumbers()
        {
            MobilareaManager mobilareaManager = new MobilareaManager();
            mobilareaManager.GetMobileDic();
            new TelephoneareaManager().GetTelphoneDic();

            Assert.Equal("北京", mobilareaManager.GetModelByCallNum("13800101234").AreaName);
            Assert.Equal("0755", mobilareaManager.GetModelByCallNum("075512345678").Area);
            Assert.Equal("北京", mobilareaManager.GetModelByCallNum("01087654321").AreaName);
            Assert.Null(mobilareaManager.GetModelByCallNum("13999999999"));
            Assert.Null(mobilareaManager.GetModelByCallNum("8101"));
        }
    }
}
