/*
 * Defines the single setting element of the application's section, where each property exposes one
 * child element with a value attribute, so every option is written as its own XML element. The
 * properties have getters only: callers change an option by assigning Value on the returned child,
 * and nothing reaches disk until the owning setting object saves. The small element classes at the
 * end supply typed values and declared defaults for the options that need them.
 */
using System;
using System.Configuration;

namespace QuareLia.Configuration
{
    public sealed class SettingElement : ConfigurationElement
    {
        /// <summary>
        /// 根据用户提交的邮件信息自动从本地数据里计算出一个邮件签名(发送此邮件后,粘贴到邮件底部).
        /// </summary>
        [ConfigurationProperty("emailSign", IsKey = true)]
        public GenericValueElement<string> EmailSign
        {
            // The configuration system supplies a child instance even when the file lacks the
            // element, so the getters here return an object whose Value falls back to a default
            // rather than failing.
            get { return (GenericValueElement<string>)this["emailSign"]; }
        }
        /// <summary>
        /// 网上登录的用户名.
        /// </summary>
        [ConfigurationProperty("postUserName", IsKey = true)]
        public GenericValueElement<string> PostUserName
        {
            get { return (GenericValueElement<string>)this["postUserName"]; }
        }

        /// <summary>
        /// 是否开机自动运行本应用程序(运行后最小化到任务栏).
        /// </summary>
        [ConfigurationProperty("autoRun", IsKey = true)]
        public GenericValueElement<bool> AutoRun
        {
            // As a GenericValueElement<bool>, an unset autoRun reads as false, so the option stays
            // off until true is saved.
            get { return (GenericValueElement<bool>)this["autoRun"]; }
        }

        /// <summary>
        /// 代表是否允许自动发送，是与否，true or false.
        /// </summary>
        [ConfigurationProperty("autoSend", IsKey = true)]
        public GenericValueElement<bool> AutoSend
        {
            get { return (GenericValueElement<bool>)this["autoSend"]; }
        }

        /// <summary>
        /// 代表定时发送的时间, 单位为秒, 例如:设置为20，每20秒发送一次.
        /// </summary>
        [ConfigurationProperty("sendInterval", IsKey = true)]
        public SendIntervalValueElement SendInterval
        {
            // A dedicated element class is used here instead of GenericValueElement<int>, so an
            // unset interval reads as its declared default rather than 0.
            get { return (SendIntervalValueElement)this["sendInterval"]; }
        }

        /// <summary>
        /// 发送完成后是否自动关机.
        /// </summary>
        [ConfigurationProperty("autoShutdown", IsKey = true)]
        public GenericValueElement<bool> AutoShutdown
        {
            get { return (GenericValueElement<bool>)this["autoShutdown"]; }
        }

        /// <summary>
        /// 编码. 例如: Unicode (UTF-8) 或 GB2312.
        /// </summary>
        [ConfigurationProperty("emailEncoding", IsKey = true)]
        public EmailEncodingValueElement EmailEncoding
        {
            // The encoding is kept as a name string, not an Encoding object, so any caller must
            // turn it into an encoding itself.
            get { return (EmailEncodingValueElement)this["emailEncoding"]; }
        }

        /// <summary>
        /// 自定义颜色.
        /// </summary>
        [ConfigurationProperty("customColor", IsKey = true)]
        public CustomColorValueElement CustomColor
        {
            // Through CustomColorValueElement, Color.Empty and a missing attribute are the same
            // state.
            get { return (CustomColorValueElement)this["customColor"]; }
        }

        /// <summary>
        /// 自定义样式.
        /// </summary>
        [ConfigurationProperty("customStyle", IsKey = true)]
        public CustomStyleValueElement CustomStyle
        {
            // Stores an enum from the UI rendering library, which reads as its Blue scheme when
            // unset.
            get { return (CustomStyleValueElement)this["customStyle"]; }
        }

        /// <summary>
        /// 系统登录的用户名.
        /// </summary>
        [ConfigurationProperty("logonUserName", IsKey = true)]
        public GenericValueElement<string> LogonUserName
        {
            get { return (GenericValueElement<string>)this["logonUserName"]; }
        }

        /// <summary>
        /// 系统登录的密码.
        /// </summary>
        [ConfigurationProperty("logonPassword", IsKey = true)]
        public GenericValueElement<string> LogonPassword
        {
            get { return (GenericValueElement<string>)this["logonPassword"]; }
        }

        /// <summary>
        /// 检查是否启用收信回执状态( 自动下载回执和发送短信通知 ).
        /// </summary>
        [ConfigurationProperty("enabledReadFeedback", IsKey = true)]
        public ReadFeedbackValueElement EnabledReadFeedback
        {
            // Unlike the GenericValueElement<bool> flags, which read false when unset, this option
            // defaults to true, so read feedback is on until it is turned off.
            get { return (ReadFeedbackValueElement)this["enabledReadFeedback"]; }
        }

        /// <summary>
        /// 地址最后更新时间.
        /// </summary>
        [ConfigurationProperty("addressUpdateDateTime", IsKey = true)]
        public GenericValueElement<DateTime> AddressUpdateDateTime
        {
            // An unset timestamp reads as DateTime.MinValue, which is default(DateTime) in
            // GenericValueElement. The same holds for the other DateTime options below.
            get { return (GenericValueElement<DateTime>)this["addressUpdateDateTime"]; }
        }

        /// <summary>
        /// 发送邮件的客户端组件( Windows for 邮箱 OR CDONTS OR OutLook OR Foxmail ).
        /// </summary>
        [ConfigurationProperty("sendClientComponent", IsKey = true)]
        public SendClientValueElement SendClientComponent
        {
            // GenericValueElement would fall back to 0 here, which matches no SendClientType
            // member because the numbering starts at 1. The declared default keeps an unset value
            // inside the enum.
            get { return (SendClientValueElement)this["sendClientComponent"]; }
        }

        /// <summary>
        /// 自定义查询时限.
        /// </summary>
        [ConfigurationProperty("customDateTime", IsKey = true)]
        public CustomDateTimeValueElement CustomDateTime
        {
            // Despite its name, this stores only the on/off flag for a custom search period; the
            // month count itself is held by SearchMonth.
            get { return (CustomDateTimeValueElement)this["customDateTime"]; }
        }

        /// <summary>
        /// 查询月份数.
        /// </summary>
        [ConfigurationProperty("searchMonth", IsKey = true)]
        public SearchMonthValueElement SearchMonth
        {
            get { return (SearchMonthValueElement)this["searchMonth"]; }
        }

        /// <summary>
        /// 最后一次查询时间.
        /// </summary>
        [ConfigurationProperty("lastlySearchDateTime", IsKey = true)]
        public GenericValueElement<DateTime> LastlySearchDateTime
        {
            get { return (GenericValueElement<DateTime>)this["lastlySearchDateTime"]; }
        }

        /// <summary>
        /// 最后一次备份数据库时间.
        /// </summary>
        [ConfigurationProperty("lastlyBackupDatebaseDateTime", IsKey = true)]
        public GenericValueElement<DateTime> LastlyBackupDatebaseDateTime
        {
            get { return (GenericValueElement<DateTime>)this["lastlyBackupDatebaseDateTime"]; }
        }

        /// <summary>
        /// 最后一次更新应用程序时间.
        /// </summary>
        [ConfigurationProperty("lastlyAppUpdateDateTime", IsKey = true)]
        public GenericValueElement<DateTime> LastlyAppUpdateDateTime
        {
            get { return (GenericValueElement<DateTime>)this["lastlyAppUpdateDateTime"]; }
        }

        /// <summary>
        /// 查检更新文件是否准备就绪
        /// </summary>
        [ConfigurationProperty("appUpdateReady", IsKey = true)]
        public GenericValueElement<bool> AppUpdateReady
        {
            get { return (GenericValueElement<bool>)this["appUpdateReady"]; }
        }

        /// <summary>
        /// 判断是否是本机第一次安装运行用户ID, 用于发送软件序列号通知.
        /// </summary>
        [ConfigurationProperty("setupId", IsKey = true)]
        public GenericValueElement<Guid> SetupId
        {
            // SystemSetting.CheckSetupId treats Guid.Empty, the unset reading, as a first run: it
            // stores a fresh Guid and saves.
            get { return (GenericValueElement<Guid>)this["setupId"]; }
        }
    }

    /// <summary>
    /// No range is declared, so a zero or negative month count is loaded exactly as written.
    /// </summary>
    public class SearchMonthValueElement : ConfigurationElement
    {
        /// <summary>
        /// 默认值是 3个月.
        /// </summary>
        [ConfigurationProperty("value", DefaultValue = 3)]
        public int Value
        {
            get { return (int)this["value"]; }
            set { this["value"] = value; }
        }
    }

    public class CustomStyleValueElement : ConfigurationElement
    {
        [ConfigurationProperty("value", DefaultValue = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue)]
        public DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme Value
        {
            get { return (DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme)this["value"]; }
            set { this["value"] = value; }
        }
    }

    /// <summary>
    /// No default is declared for value. If the indexer yields null, the getter substitutes
    /// default(T): false for bool, Guid.Empty for Guid and DateTime.MinValue for DateTime. Text in
    /// the file is turned into T by the configuration system's type conversion for T.
    /// </summary>
    public class GenericValueElement<T> : ConfigurationElement
    {
        [ConfigurationProperty("value")]
        public T Value
        {
            get { return this["value"] == null ? default(T) : (T)this["value"]; }
            // The setter stores the value as given with no check, so a Guid.Empty or
            // DateTime.MinValue written here is indistinguishable from unset when read back.
            set { this["value"] = value; }
        }
    }

    public class SendIntervalValueElement : ConfigurationElement
    {
        /// <summary>
        /// 发送间隔时间, 默认20秒.
        /// </summary>
        [ConfigurationProperty("value", DefaultValue = 20)]
        public int Value
        {
            get { return (int)this["value"]; }
            set { this["value"] = value; }
        }
    }

    public sealed class ReadFeedbackValueElement : ConfigurationElement
    {
        [ConfigurationProperty("value", DefaultValue = true)]
        public bool Value
        {
            get { return (bool)this["value"]; }
            set { this["value"] = value; }
        }
    }
}
