/*
 * Tests the configuration library against real files on disk. Most tests change values through the
 * shared SystemSetting, call Save, and read them back through a fresh section object or the raw
 * XML. This checks what was written rather than what is still in memory. The tests cover several
 * things: the setup id and the expect100Continue flag written by Instance, the order of the write
 * and the ConfigurationChanged event, colour round trips, and the one-time connection-string
 * rewrite. One test opens a named file that does not yet exist, in a temporary current directory,
 * to check the defaults.
 */
using System;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuareLia.Configuration;
using Xunit;

// SystemSetting is one instance over the test assembly's own config file, shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuareLia.Tests
{
    public class ConfigurationTests
    {
        private const string SectionName = "quareLiaSection";

        private static string ConfigFile
        {
            get { return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile; }
        }

        /// <summary>
        /// A new section object loads the file again from disk, so its values show what Save wrote
        /// and not the shared instance's memory.
        /// </summary>
        private static SettingElement Reopen()
        {
            return new BaseConfigurationSectionSetting<QuareLiaSection>(SectionName).RootSection.Setting;
        }

        [Fact]
        public void InstanceTurnsExpect100ContinueOffAndKeepsOneSetupId()
        {
            Guid setupId = SystemSetting.Instance().QuareLia.Setting.SetupId.Value;

            Assert.NotEqual(Guid.Empty, setupId);
            XDocument file = XDocument.Load(ConfigFile);
            Assert.Equal("False", (string)file.Descendants("servicePointManager").Single().Attribute("expect100Continue"));
            // The Guid is stored in its default string form as the value attribute of the single
            // setupId element.
            Assert.Equal(setupId.ToString(), (string)file.Descendants("setupId").Single().Attribute("value"));
            // A reopened file must give the same id, so the id is not regenerated on a later load.
            Assert.Equal(setupId, Reopen().SetupId.Value);
        }

        [Fact]
        public void SavedValuesAreReadBackAndChangedIsRaisedAfterTheWrite()
        {
            SystemSetting setting = SystemSetting.Instance();
            SettingElement values = setting.QuareLia.Setting;
            DateTime searched = new DateTime(2024, 2, 3, 4, 5, 6);
            values.EmailSign.Value = "Regards";
            values.AutoSend.Value = true;
            values.SendInterval.Value = 45;
            values.SearchMonth.Value = 6;
            values.EmailEncoding.Value = "GB2312";
            values.SendClientComponent.Value = SendClientType.CDO;
            values.EnabledReadFeedback.Value = false;
            values.LastlySearchDateTime.Value = searched;
            string fileWhenRaised = null;
            // The handler reads the file itself, so finding GB2312 in it proves the event was
            // raised after the write and not before.
            EventHandler<EventArgs> handler = (sender, e) => fileWhenRaised = File.ReadAllText(ConfigFile);
            setting.ConfigurationChanged += handler;
            try
            {
                setting.Save();
            }
            finally
            {
                // Removed in finally because the instance outlives this test, and a leftover
                // handler would run on other tests' Save calls.
                setting.ConfigurationChanged -= handler;
            }

            Assert.Contains("GB2312", fileWhenRaised);
            SettingElement saved = Reopen();
            Assert.Equal("Regards", saved.EmailSign.Value);
            Assert.True(saved.AutoSend.Value);
            Assert.Equal(45, saved.SendInterval.Value);
            Assert.Equal(6, saved.SearchMonth.Value);
            Assert.Equal("GB2312", saved.EmailEncoding.Value);
            Assert.Equal(SendClientType.CDO, saved.SendClientComponent.Value);
            Assert.False(saved.EnabledReadFeedback.Value);
            Assert.Equal(searched, saved.LastlySearchDateTime.Value);
            // Saving other values must keep the setup id that Instance assigned.
            Assert.Equal(setting.QuareLia.Setting.SetupId.Value, saved.SetupId.Value);
            Assert.Equal("False", (string)XDocument.Load(ConfigFile).Descendants("servicePointManager").Single().Attribute("expect100Continue"));
        }

        [Fact]
        public void CustomColorRoundTripsAndEmptyReadsBackAsEmpty()
        {
            SystemSetting setting = SystemSetting.Instance();
            // FromArgb(10, 20, 30) has alpha 255. Color equality also compares name and state, so
            // the value must come back as an unnamed ARGB colour.
            setting.QuareLia.Setting.CustomColor.Value = Color.FromArgb(10, 20, 30);
            setting.Save();
            Assert.Equal(Color.FromArgb(10, 20, 30), Reopen().CustomColor.Value);

            // Color.Empty is not equal to a zero-ARGB colour, so the empty value must be stored in
            // a form that reads back as Empty.
            setting.QuareLia.Setting.CustomColor.Value = Color.Empty;
            setting.Save();
            Assert.Equal(Color.Empty, Reopen().CustomColor.Value);
        }

        [Fact]
        public void ResetDatabasePathRewritesTheConnectionStringOnce()
        {
            SystemSetting setting = SystemSetting.Instance();

            Assert.True(setting.ResetDatabasePath());
            // The first call rewrites the connection string and returns true. The second finds it
            // already rewritten and returns false.
            Assert.False(setting.ResetDatabasePath());
            // OpenExeConfiguration loads the file again, so this reads the saved connection string
            // rather than a cached one.
            string saved = ConfigurationManager.OpenExeConfiguration(string.Empty).ConnectionStrings.ConnectionStrings["DatabaseEntities"].ConnectionString;
            Assert.StartsWith("metadata=res://*/Data.QuareLiaModel.csdl", saved);
            Assert.Contains("provider=System.Data.SQLite", saved);
        }

        [Fact]
        public void NamedFileIsOpenedInTheCurrentDirectoryWithDefaultsAndSaved()
        {
            // A fresh directory for each run ensures named.config does not exist yet, so the
            // defaults below are checked.
            string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            string previous = Environment.CurrentDirectory;
            // The named file is looked up relative to the current directory, so the test switches
            // into the temporary directory.
            Environment.CurrentDirectory = directory;
            try
            {
                BaseConfigurationSectionSetting<QuareLiaSection> named = new BaseConfigurationSectionSetting<QuareLiaSection>(SectionName, "named.config");
                SettingElement values = named.RootSection.Setting;
                Assert.Equal(20, values.SendInterval.Value);
                Assert.Equal(3, values.SearchMonth.Value);
                Assert.Equal("Unicode (UTF-8)", values.EmailEncoding.Value);
                Assert.Equal(SendClientType.Foxmail, values.SendClientComponent.Value);
                Assert.Equal(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue, values.CustomStyle.Value);
                Assert.True(values.EnabledReadFeedback.Value);
                Assert.False(values.CustomDateTime.Value);
                Assert.Equal(Color.Empty, values.CustomColor.Value);
                Assert.False(values.AutoRun.Value);
                Assert.Equal("", values.PostUserName.Value);
                Assert.Equal(DateTime.MinValue, values.AddressUpdateDateTime.Value);
                // Only Instance assigns a setup id, so a section opened by file name keeps
                // Guid.Empty, even after Save.
                Assert.Equal(Guid.Empty, values.SetupId.Value);

                values.SendInterval.Value = 60;
                named.Save();

                // Save creates the file in the current directory when it did not exist.
                Assert.True(File.Exists(Path.Combine(directory, "named.config")));
                SettingElement saved = new BaseConfigurationSectionSetting<QuareLiaSection>(SectionName, "named.config").RootSection.Setting;
                Assert.Equal(60, saved.SendInterval.Value);
                Assert.Equal(Guid.Empty, saved.SetupId.Value);
            }
            finally
            {
                // The current directory is restored before deleting, so no later code resolves
                // paths in a removed directory.
                Environment.CurrentDirectory = previous;
                Directory.Delete(directory, true);
            }
            // An empty section name is rejected with ArgumentNullException, not only a null one.
            Assert.Throws<ArgumentNullException>(() => new BaseConfigurationSectionSetting<QuareLiaSection>("", "named.config"));
        }
    }
}
