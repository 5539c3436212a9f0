using System.Configuration;

namespace QuareLia.Configuration
{
    public sealed class SendClientValueElement : ConfigurationElement
    {
        [ConfigurationProperty("value", DefaultValue = SendClientType.Foxmail)]
        public SendClientType Value
        {
            get { return (SendClientType)this["value"]; }
            set { this["value"] = value; }
        }
    }

    /// <summary>
    /// 发送邮件的客户端组件名称
    /// </summary>
    public enum SendClientType
    {
        /// <summary>
        /// .Net Framework 2.0 的命名空间 "System.Net.Mail"
        /// </summary>
        DotNetFramework = 1,
        /// <summary>
        /// "Collaboration Data Objects" 或 CDONTS, 微軟提供后台运行于Microsoft IIS，因此发送邮件速度比较快.
        /// 优点: 发送邮件速度快
        /// 缺点: 发送邮件比较容易失败, 发送短信失败率高
        /// </summary>
        CDO = 2,
        /// <summary>
        /// Foxmail , 翻页粘贴邮箱地址慢(win7 64位系统下),其他系统翻页比较快.    这些都是客户端组件
        /// </summary>
        Foxmail = 3,
        /// <summary>
        /// Outlook Express , 只能发送文本邮件.
        /// </summary>
        OutlookExpress = 4,
        /// <summary>
        /// QuareLiaMailer , 也是一款客户端组件, 除了拥有Foxmail的优点.
        /// , 目前至少能解决Foxmail发送失败后还接着发下一个人的缺点.
        /// </summary>
        QuareLiaMailer = 5
    }
}
