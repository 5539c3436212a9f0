using System;

namespace QuareLia.Serialization {
    /// <summary>
    /// 创建时间、更新时间转日期格式
    /// </summary>
    [Serializable]
    public abstract class DateTimeFormat {
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateDateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateDateTime { get; set; }

        /// <summary>
        /// 创建时间格式化
        /// </summary>
        public string CreateDateTimeFormat {
            // Computed on every read against the current clock, so the text changes over time and
            // is never stored.
            get { return DateTimeHelper.Format(CreateDateTime); }
        }

        /// <summary>
        /// 更新时间格式化
        /// </summary>
        public string UpdateDateTimeFormat {
            // A never-set UpdateDateTime (MinValue) formats as an empty string.
            get { return DateTimeHelper.Format(UpdateDateTime); }
        }

    }
}
