using System.Configuration;

namespace QuareLia.Configuration
{
    /// <summary>
    /// Root configuration section; all settings live under its single "setting" child element.
    /// </summary>
    public sealed class QuareLiaSection : ConfigurationSection
    {
        [ConfigurationProperty("setting", IsKey = true)]
        public SettingElement Setting
        {
            get { return (SettingElement)this["setting"]; }
            set { this["setting"] = value; }
        }
    }
}
