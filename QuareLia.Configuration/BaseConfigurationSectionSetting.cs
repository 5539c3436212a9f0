/*
 * Opens a configuration file and exposes one strongly typed section from it, creating a default
 * section when the file lacks one. The constructor reads the file first and loads the section
 * second, because loading needs the opened configuration. Callers change RootSection in memory.
 * Save writes the whole file and then raises ConfigurationChanged for any listeners.
 */
using System;
using System.Configuration;
using System.Web;

namespace QuareLia.Configuration
{
    public class BaseConfigurationSectionSetting<T> where T : ConfigurationSection, new()
    {
        protected System.Configuration.Configuration config;
        private string configFileName;
        private string sectionName;
        private T rootSection;

        public BaseConfigurationSectionSetting(string sectionName)
            : this(sectionName, string.Empty)
        {
        }

        public BaseConfigurationSectionSetting(string sectionName, string configFileName)
        {
            // An empty name is rejected as well as a null one. The file name, by contrast, may be
            // empty, which selects the application's default configuration in ReadConfig.
            if (string.IsNullOrEmpty(sectionName))
            {
                throw new ArgumentNullException("sectionName", "配置文件的节点名称不能为空");
            }
            this.sectionName = sectionName;
            this.configFileName = configFileName;
            this.ReadConfig();
            this.LoadSection();
        }

        public T RootSection
        {
            get { return rootSection; }
        }

        public void Save()
        {
            config.Save(ConfigurationSaveMode.Full);
            OnChanged(EventArgs.Empty);
        }

        public event EventHandler<EventArgs> ConfigurationChanged;

        private void LoadSection()
        {
            // A section missing from the file, or of another type, is replaced by a new default T
            // that is added to the configuration and written out on the next Save. Mono's Remove
            // keeps the other type's declaration, so there Add still throws on it.
            rootSection = config.Sections[sectionName] as T;
            if (rootSection == null)
            {
                rootSection = new T();
                config.Sections.Remove(sectionName);
                config.Sections.Add(sectionName,rootSection);
            }
        }

        /// <summary>
        /// With a file name, the path is built under the process's current directory, or under the
        /// site root's physical path during a web request. For example, "app.config" run from
        /// C:\Tools opens C:\Tools\app.config.
        /// </summary>
        private void ReadConfig()
        {
            if (!string.IsNullOrEmpty(configFileName))
            {
                string filePath;
                ExeConfigurationFileMap exeMap = new ExeConfigurationFileMap();
                if (HttpContext.Current == null)
                {
                    filePath = Environment.CurrentDirectory + @"\" + configFileName;
                }
                else
                {
                    filePath = HttpContext.Current.Request.MapPath(@"/") + @"\" + configFileName;
                }
                exeMap.ExeConfigFilename = filePath;
                config = ConfigurationManager.OpenMappedExeConfiguration(exeMap, ConfigurationUserLevel.None);
            }
            else
            {
                config = ConfigurationManager.OpenExeConfiguration(string.Empty);
            }
        }

        protected virtual void OnChanged(EventArgs e)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a null invocation.
            EventHandler<EventArgs> evt = ConfigurationChanged;
            if (evt != null)
            {
                evt(this, e);
            }
        }
    }
}
