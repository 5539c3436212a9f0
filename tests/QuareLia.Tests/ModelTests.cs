/*
 * Checks the serialization model's derived members: the search text, its cache, ShowName, IsNew
 * and a BinaryFormatter round trip. CreateNewspaper builds a newspaper whose City and Newspaper
 * share one Province, with a mixed-case email, so lowercasing and reference sharing can both be
 * observed.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using QuareLia.Serialization;
using Xunit;

namespace QuareLia.Tests
{
    public class ModelTests
    {
        private static Newspaper CreateNewspaper(string memo)
        {
            Province province = new Province { Id = 1, Name = "GuangDong" };
            return new Newspaper
            {
                Category = new Category { Id = 2, Name = "Daily", Count = 3 },
                Name = "Evening News",
                Email = "Desk@News.cn",
                Editor = "Li",
                Column = "Sport",
                Memo = memo,
                City = new City { Id = 3, Name = "GuangZhou", Province = province },
                Province = province
            };
        }

        [Fact]
        public void SearchFieldJoinsLowerCasedFieldsAndAddsMemoOnlyWhenSet()
        {
            // Expected order: category name, name, email, editor, column, memo (only when
            // non-empty), city, province. All fields are lowercased and joined with no separator.
            Assert.Equal("dailyevening newsdesk@news.cnlisportguangzhouguangdong", CreateNewspaper("").GetSearchField());
            Assert.Equal("dailyevening newsdesk@news.cnlisportfrontguangzhouguangdong", CreateNewspaper("Front").GetSearchField());
        }

        [Fact]
        public void SearchFieldIsBuiltOnceAndCached()
        {
            // A null memo is left out like an empty one.
            Newspaper newspaper = CreateNewspaper(null);
            string first = newspaper.GetSearchField();
            newspaper.Name = "Changed";
            // The text is built on the first call and kept, so a later Name change is not
            // reflected.
            Assert.Equal(first, newspaper.GetSearchField());
        }

        [Fact]
        public void ShowNameAndIsNew()
        {
            Category category = new Category { Name = "Daily", Count = 3 };
            // ShowName is Name followed by Count in brackets, and IsNew is true while Id is still
            // 0.
            Assert.Equal("Daily(3)", category.ShowName);
            Assert.True(category.IsNew);
            category.Id = 5;
            Assert.False(category.IsNew);
            Newspaper newspaper = new Newspaper();
            Assert.True(newspaper.IsNew);
            newspaper.Id = 7;
            Assert.False(newspaper.IsNew);
        }

        [Fact]
        public void BinaryRoundTripKeepsTheModelAndRebuildsTheSearchText()
        {
            Newspaper newspaper = CreateNewspaper("Front");
            newspaper.Id = 9;
            newspaper.CreateDateTime = new System.DateTime(2020, 5, 6, 7, 8, 9);
            // Fills the cache before Name changes, so the copy can show whether the cached text
            // travels with it.
            newspaper.GetSearchField();
            newspaper.Name = "Morning Post";

            BinaryFormatter formatter = new BinaryFormatter();
            Newspaper copy;
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, newspaper);
                stream.Position = 0;
                copy = (Newspaper)formatter.Deserialize(stream);
            }

            Assert.Equal(9, copy.Id);
            Assert.Equal(newspaper.CreateDateTime, copy.CreateDateTime);
            Assert.Equal("Daily(3)", copy.Category.ShowName);
            // BinaryFormatter keeps the object graph, so both references still point to one
            // Province.
            Assert.Same(copy.Province, copy.City.Province);
            // The copy shows "morning post", so the old cached text was not carried over and is
            // rebuilt on first use.
            Assert.Equal("dailymorning postdesk@news.cnlisportfrontguangzhouguangdong", copy.GetSearchField());
        }
    }
}
