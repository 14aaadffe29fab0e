/*
 * Reads the interface settings and expects the first seeded row to be switched on, with check-in
 * and check-out enabled.
 */
using TELSALIA.BillCommon.BusinessLogic.BLL;
using Xunit;

namespace Tests.DataLayer
{
    public class OutputintegrationManagerTests
    {
        [Fact]
        public void SeededInterfaceHasCheckInOutSwitchedOn()
        {
            var list = new OutputintegrationManager().GetModelList("");

            Assert.Equal(1, list[0].State);
            Assert.Equal(1, list[0].IsCheckInOut);
        }
    }
}
