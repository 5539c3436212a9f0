/*
 * Checks how Newspaper formats its dates against the shared CustomDateTime setting. With the
 * setting off, or for dates in the future or older than the relative range, the plain yyyy-MM-dd
 * date is expected. A date never set formats as an empty string. With the setting on, dates a few
 * minutes to about two months back expect a relative phrase. Each test sets the flag first,
 * because it stays in memory between tests.
 */
using System;
using QuareLia.Configuration;
using QuareLia.Serialization;
using Xunit;

namespace QuareLia.Tests
{
    public class DateDisplayTests
    {
        private static SettingElement Setting
        {
            get { return SystemSetting.Instance().QuareLia.Setting; }
        }

        [Fact]
        public void PlainDateWhenTheSettingIsOffForFutureAndOldDatesAndEmptyWhenNeverSet()
        {
            Newspaper newspaper = new Newspaper { CreateDateTime = DateTime.Now.AddDays(-5) };
            Setting.CustomDateTime.Value = false;
            Assert.Equal(newspaper.CreateDateTime.ToString("yyyy-MM-dd"), newspaper.CreateDateTimeFormat);
            // UpdateDateTime is left at its default here, and its text is empty rather than a
            // date.
            Assert.Equal("", newspaper.UpdateDateTimeFormat);

            Setting.CustomDateTime.Value = true;
            newspaper.UpdateDateTime = DateTime.Now.AddHours(2);
            // Two hours ahead is in the future, so even with the setting on the plain date is
            // expected.
            Assert.Equal(newspaper.UpdateDateTime.ToString("yyyy-MM-dd"), newspaper.UpdateDateTimeFormat);
            newspaper.CreateDateTime = DateTime.Now.AddDays(-90);
            Assert.Equal(newspaper.CreateDateTime.ToString("yyyy-MM-dd"), newspaper.CreateDateTimeFormat);
        }

        /// <summary>
        /// Worked inputs: 45 days is 64800 minutes and expects the month phrase with 2. 10 days,
        /// 14400 minutes, expects 2 weeks. 36 hours, 2160 minutes, expects 2 days. 210 minutes
        /// expects 3 hours. 40 minutes expects the half-hour phrase. 10.5 minutes expects 10
        /// minutes.
        /// </summary>
        [Theory]
        [InlineData(45 * 24 * 60, "2 个月前")]
        [InlineData(10 * 24 * 60, "2 星期前")]
        [InlineData(36 * 60, "2 天前")]
        [InlineData(3 * 60 + 30, "3 小时前")]
        [InlineData(40, "半小时前")]
        [InlineData(10.5, "10 分钟前")]
        public void RelativePhraseWhenTheSettingIsOn(double minutesAgo, string expected)
        {
            // Set for each case because another test may have left the shared flag false.
            Setting.CustomDateTime.Value = true;
            Newspaper newspaper = new Newspaper { CreateDateTime = DateTime.Now.AddMinutes(-minutesAgo) };
            Assert.Equal(expected, newspaper.CreateDateTimeFormat);
        }
    }
}
