/*
 * Checks in the seeded data that the first trunk whose TrunkPort is '空' has "9" as its CallOutNum.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using Xunit;

namespace Tests.DataLayer
{
    public class TrunkManagerTests
    {
        [Fact]
        public void FreeTrunkGivesTheOutsideLinePrefix()
        {
            var trunks = new TrunkManager().GetModelList("TrunkPort='空'");

            Assert.Equal("9", trunks[0].CallOutNum);
        }
    }
}
