using TELSALIA.BillCommon.BusinessLogic.Common;
using Xunit;

namespace Tests.Common
{
    public class GetCommonInfoTests
    {
        [Fact]
        public void LicenceCodeOpensToNothingSoTheAttendantCheckRefuses()
        {
            // FormLogin: the console is licensed only when the opened code has a fifth field containing 话务台.
            string code = GetCommonInfo.Decrypt(GetCommonInfo.key, "a,b,c,d,话务台");
            bool isRight = !string.IsNullOrEmpty(code) && code.Split(',').Length > 4 && code.Split(',')[4].Contains("话务台");
            Assert.Equal(string.Empty, code);
            Assert.False(isRight);
        }
    }
}
