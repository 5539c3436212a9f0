/*
 * Holds a single bool value attribute that reads false whenever the file does not set it.
 */
using System.Configuration;

namespace QuareLia.Configuration
{
    public class CustomDateTimeValueElement : ConfigurationElement
    {
        /// <summary>
        /// 开启或关闭 自定义查询月份数(此配置表示开启或关闭自定义时限选项).
        /// </summary>
        [ConfigurationProperty("value", DefaultValue = false)]
        public bool Value
        {
            get { return (bool)this["value"]; }
            set { this["value"] = value; }
        }
    }
}
