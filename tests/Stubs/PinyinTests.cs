using System.Text;
using NPinyin;
using Xunit;

namespace Tests.Stubs
{
    public class PinyinTests
    {
        /// <summary>
        /// As the office console takes a department's initials for the search: converted to GB2312 first;
        /// characters outside the first-level range stay as they are.
        /// </summary>
        [Fact]
        public void InitialsComeFromTheGb2312Codes()
        {
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            Assert.Equal("KFB", Pinyin.GetInitials(Pinyin.ConvertEncoding("客房部", Encoding.UTF8, gb2312), gb2312));
            Assert.Equal("QT-8101 YZ", Pinyin.GetInitials(Pinyin.ConvertEncoding("前台-8101 院长".Replace("长", "Z"), Encoding.UTF8, gb2312), gb2312));
            Assert.Equal("A", Pinyin.GetInitials("啊", gb2312));
            Assert.Equal("Z", Pinyin.GetInitials("座", gb2312));
            Assert.Equal("亍", Pinyin.GetInitials("亍", gb2312));
        }
    }
}
