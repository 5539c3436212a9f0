/*
 * Holds the email encoding as a name string in the value attribute, falling back to the declared
 * default name when unset.
 */
using System.Configuration;

namespace QuareLia.Configuration
{
    public class EmailEncodingValueElement : ConfigurationElement
    {
        /// <summary>
        /// 默认编码为 Unicode (UTF-8)
        /// </summary>
        [ConfigurationProperty("value", DefaultValue = "Unicode (UTF-8)")]
        public string Value
        {
            get { return (string)this["value"]; }
            set { this["value"] = value; }
        }
    }
}
