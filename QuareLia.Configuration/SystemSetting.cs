/*
 * Provides the process-wide settings object for quareLiaSection in the application's default
 * configuration. It is built once into a static field and reached through Instance(). Construction
 * loads or creates the section, then makes two one-time corrections, turning off Expect100Continue
 * in system.net and assigning a SetupId when none is stored, and saves after each change.
 */
using System.Configuration;
using System.Net.Configuration;
using System.Web;
using System;

namespace QuareLia.Configuration
{
    /// <summary>
    /// 配置文件的帮助类.
    /// </summary>
    public class SystemSetting : BaseConfigurationSectionSetting<QuareLiaSection>
    {
        /// <summary>
        /// Because this is built during type initialization, any exception from opening the file or
        /// loading the section surfaces as a TypeInitializationException on the first use of the
        /// class.
        /// </summary>
        private static readonly SystemSetting instance = new SystemSetting();
        private const string sectionName = "quareLiaSection";
        private static readonly string connectionString = "metadata=res://*/Data.QuareLiaModel.csdl|res://*/Data.QuareLiaModel.ssdl|res://*/Data.QuareLiaModel.msl;provider=System.Data.SQLite;provider connection string='data source=\"|DataDirectory|Database.s3db\"'";

        public static SystemSetting Instance()
        {
            return instance;
        }

        public QuareLiaSection QuareLia
        {
            get { return base.RootSection; }
        }

        /// <summary>
        /// Replaces the DatabaseEntities connection string with the fixed one above when they
        /// differ under string.Compare, then saves. It returns true only when it changed the file.
        /// </summary>
        public bool ResetDatabasePath()
        {
            ConnectionStringSettings  connectionSetting = this.config.ConnectionStrings.ConnectionStrings["DatabaseEntities"];
            if(string.Compare(connectionSetting.ConnectionString, connectionString) != 0)
            {
                connectionSetting.ConnectionString = connectionString;
                // Saving through config instead of Save() means ConfigurationChanged is not raised
                // for this change, nor for the saves in the two constructor helpers.
                this.config.Save(ConfigurationSaveMode.Full);
                return true;
            }
            return false;
        }

        private SystemSetting()
            : base(sectionName)
        {
            //关闭 Expect100Continue,它旨在解决ASP.NET中使用401进行用户认证的问题,对我们程序无用,而且会导致MessageRejected的异常.
            CloseExpect100Continue();
            //检查SetupId
            CheckSetupId();
        }

        private void CloseExpect100Continue()
        {
            NetSectionGroup netSectionGroup = (NetSectionGroup)this.config.GetSectionGroup("system.net");
            // The file is written only while the flag is still true, so later starts leave it
            // untouched.
            if (netSectionGroup.Settings.ServicePointManager.Expect100Continue)
            {
                netSectionGroup.Settings.ServicePointManager.Expect100Continue = false;
                config.Save(ConfigurationSaveMode.Full);
            }
        }

        private void CheckSetupId()
        {
            if (this.QuareLia.Setting.SetupId.Value == Guid.Empty)
            {
                this.QuareLia.Setting.SetupId.Value = Guid.NewGuid();
                config.Save(ConfigurationSaveMode.Full);
            }
        }
    }
}
