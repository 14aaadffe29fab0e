/*
 * Checks static helpers of CommMethod by their results. A value written by SetConfigValue is read
 * back by GetConfigValue and also appears in the running program's config file. Known interface
 * text is given its English, key names are cut down to their digit, and seconds become an
 * hours:minutes:seconds text. Do-not-disturb is allowed only for some brand and mode pairs of the
 * exchange. The tests share no state, except that the config test writes a key into that config
 * file.
 */
using System;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.Common
{
    public class CommMethodTests
    {
        [Fact]
        public void SetConfigValueIsReadBackBySettingsFileAndGetConfigValue()
        {
            string key = "CommMethodTestKey";
            CommMethod.SetConfigValue(key, "first");
            Assert.Equal("first", CommMethod.GetConfigValue(key));

            // A random port makes the second value differ from run to run, so the file check below
            // cannot pass on a value left by an earlier run.
            string value = "http://127.0.0.1:" + new Random().Next(1024, 65000) + "/";
            CommMethod.SetConfigValue(key, value);
            Assert.Equal(value, CommMethod.GetConfigValue(key));
            Assert.Contains(value, System.IO.File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));

            // A key that is not in the settings gives an empty string, not null.
            Assert.Equal(string.Empty, CommMethod.GetConfigValue("NoSuchKeyInTheSettings"));
        }

        [Fact]
        public void LanguageMethodGivesEnglishOfKnownTextAndLeavesUnknownText()
        {
            Assert.Equal("Save", CommMethod.LanguageMethod("保存"));
            // The trailing spaces are expected to be ignored when the text is looked up.
            Assert.Equal("Personal Contacts", CommMethod.LanguageMethod("个人通讯录    "));
            Assert.Equal("未知的文字", CommMethod.LanguageMethod("未知的文字"));
            Assert.Equal("", CommMethod.LanguageMethod(""));
        }

        [Fact]
        public void FilterSpecialKeepsOnlyTheDigitOfDigitKeys()
        {
            Assert.Equal("5", CommMethod.FilterSpecial("D5"));
            Assert.Equal("0", CommMethod.FilterSpecial("NumPad0"));
            // Keys with no digit, such as function or editing keys, give an empty string.
            Assert.Equal("", CommMethod.FilterSpecial("F12"));
            Assert.Equal("", CommMethod.FilterSpecial("Delete"));
        }

        [Fact]
        public void GetTimeCountsHoursPastADay()
        {
            Assert.Equal("01:01:05", CommMethod.ConvertTime(3665));
            // 3665 s is 1 h + 1 min + 5 s. 90000 s is exactly 25 h, so GetTime is expected not to
            // wrap at a day: the hour field reads 25.
            Assert.Equal("25:00:00", CommMethod.GetTime(90000));
        }

        [Fact]
        public void NoDisturbOnlyOnSupportingExchangesAndAlcatelInSHAlcatelMode()
        {
            Assert.True(CommMethod.isNoDisturb(new Usingpbx { Brand = "华为", Mode = "" }));
            Assert.True(CommMethod.isNoDisturb(new Usingpbx { Brand = "Alcatel", Mode = "SHAlcatel" }));
            Assert.False(CommMethod.isNoDisturb(new Usingpbx { Brand = "Alcatel", Mode = "OXE" }));
            Assert.False(CommMethod.isNoDisturb(new Usingpbx { Brand = "Avaya", Mode = "IP Office" }));
        }
    }
}
