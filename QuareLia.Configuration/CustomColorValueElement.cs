/*
 * Stores a Color in the value attribute and treats Color.Empty as absent: setting Empty stores
 * null, and a null reads back as Empty, so "no color" and "unset" are the same state.
 */
using System.Configuration;
using System.Drawing;
using System.Xml.Serialization;

namespace QuareLia.Configuration
{
    public sealed class CustomColorValueElement : ConfigurationElement
    {
        [ConfigurationProperty("value", DefaultValue = null)]
        public Color Value
        {
            get 
            {
                if (this["value"] == null)
                {
                    return Color.Empty;
                }
                return (Color)this["value"]; 
            }
            set 
            {
                if (value == Color.Empty)
                {
                    this["value"] = null;
                    return;
                }
                this["value"] = value;
            }
        }
    }
}
