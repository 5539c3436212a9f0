/*
 * Reads the shared settings and prints a few of them, then applies optional command-line values
 * and saves them. It also resets the database path and builds a sample Newspaper to print its
 * derived text. The settings part needs this order: the handler is attached and values are set
 * before Save, so the saved file and the event both reflect them. The newspaper's
 * CreateDateTimeFormat reads CustomDateTime, which is set to true before it is printed.
 */
using System;
using System.Drawing;
using QuareLia.Configuration;
using QuareLia.Serialization;

namespace QuareLia.Example
{
    /// <summary>
    /// Starts both libraries over this program's own config file. Arguments, both optional:
    /// a sendInterval and a colour name, for example "30 Red".
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            SystemSetting setting = SystemSetting.Instance();
            SettingElement values = setting.QuareLia.Setting;
            Console.WriteLine("setupId: " + values.SetupId.Value);
            Console.WriteLine("sendInterval: " + values.SendInterval.Value + ", customDateTime: " + values.CustomDateTime.Value + ", customColor: " + values.CustomColor.Value);

            // The tests show Save raises this event after the file is written, so the message
            // appears during the Save call below.
            setting.ConfigurationChanged += (sender, e) => Console.WriteLine("ConfigurationChanged: the settings are saved");
            // With this on, CreateDateTimeFormat prints a relative phrase for the three-day-old
            // newspaper instead of a yyyy-MM-dd date.
            values.CustomDateTime.Value = true;
            if (args.Length > 0)
            {
                // int.Parse throws on a non-numeric argument, which ends the program before Save,
                // so nothing is written.
                values.SendInterval.Value = int.Parse(args[0]);
            }
            if (args.Length > 1)
            {
                // Color.FromName does not throw on an unknown name, so any word is accepted and
                // saved.
                values.CustomColor.Value = Color.FromName(args[1]);
            }
            setting.Save();
            // The tests expect true from the first call that rewrites the connection string and
            // false from a repeat call.
            Console.WriteLine("ResetDatabasePath: " + setting.ResetDatabasePath());

            // One Province object is shared by the City and the Newspaper, and a binary round trip
            // keeps that sharing.
            Province province = new Province { Id = 1, Name = "GuangDong" };
            Newspaper newspaper = new Newspaper
            {
                Category = new Category { Id = 2, Name = "Daily", Count = 3 },
                Name = "Evening News",
                Email = "desk@news.cn",
                Editor = "Li",
                Column = "Sport",
                City = new City { Id = 3, Name = "GuangZhou", Province = province },
                Province = province,
                CreateDateTime = DateTime.Now.AddDays(-3)
            };
            Console.WriteLine("category: " + newspaper.Category.ShowName + ", new: " + newspaper.IsNew);
            // The search text is cached on first call, so later edits to the newspaper would not
            // appear in it.
            Console.WriteLine("search text: " + newspaper.GetSearchField());
            Console.WriteLine("created: " + newspaper.CreateDateTimeFormat);
        }
    }
}
