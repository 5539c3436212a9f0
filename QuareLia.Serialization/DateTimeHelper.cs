/*
 * Turns a DateTime into the display text used by the DateTimeFormat properties. DateTime.MinValue
 * gives an empty string. A plain yyyy-MM-dd date is returned for future times, when the
 * CustomDateTime setting is off, or for anything 90 or more days old. Anything else gets a rough
 * Chinese relative phrase in months, weeks, days, hours or minutes.
 */
using System;
using QuareLia.Configuration;

namespace QuareLia.Serialization {
    /// <summary>
    /// DateTimeHelper日期格式化
    /// </summary>
    public static class DateTimeHelper {
        private const string defaultDateTimeFormat = "yyyy-MM-dd";

        /// <summary>
        /// 格式化日期
        /// </summary>
        /// <param name="dateTime">日期</param>
        public static string Format(DateTime dateTime) {
            TimeSpan span = DateTime.Now.Subtract(dateTime);

            if (dateTime == DateTime.MinValue) {
                return string.Empty;
            }

            if (span.Ticks < 0 || !SystemSetting.Instance().QuareLia.Setting.CustomDateTime.Value) {
                return dateTime.ToString(defaultDateTimeFormat);
            }

            // Months, weeks and days round up by adding one unit before integer division: 45 days
            // gives (int)75/30 = 2 months, 10 days gives (int)17/7 = 2 weeks, and 1.5 days gives
            // (int)2.5 = 2 days.
            if (span.TotalDays < 90) {
                if (span.TotalDays > 30) {
                    return ((int)(span.TotalDays + 30) / 30) + " 个月前";
                }
                if (span.TotalDays > 7) {
                    return ((int)(span.TotalDays + 7) / 7) + " 星期前";
                }
                if (span.TotalDays > 1) {
                    return (int)(span.TotalDays + 1) + " 天前";
                }
                if (span.TotalHours < 24 && span.TotalHours >= 1) {
                    return (int)span.TotalHours + " 小时前";
                }
                if (span.TotalMinutes > 30) {
                    return "半小时前";
                }
                return (int)span.TotalMinutes + " 分钟前";
            }

            return dateTime.ToString(defaultDateTimeFormat);
        }
    }
}
