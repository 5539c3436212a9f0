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

        /// <summary>
        /// The file is saved in Full mode so that Mono keeps the other sections whole; this section
        /// still holds only the values that were set.
        /// </summary>
        protected override string SerializeSection(ConfigurationElement parentElement, string name, ConfigurationSaveMode saveMode)
        {
            return base.SerializeSection(null, name, ConfigurationSaveMode.Modified);
        }
    }
}
