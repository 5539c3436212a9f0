/*
 * Holds one newspaper record with its category, contact fields, memo, city and province, and
 * inherits timestamp display text from DateTimeFormat. Through ISearch it lowercases and joins its
 * text fields into one string. That string is built on the first GetSearchField call and cached in
 * a field that serialization skips.
 */
using System;

namespace QuareLia.Serialization {
    /// <summary>
    ///  晒报
    /// </summary>
    [Serializable]
    public class Newspaper : DateTimeFormat, ISearch {
        #region ISearch Members

        /// <summary>
        /// Not serialized, so a deserialized copy rebuilds the text on its next GetSearchField
        /// call.
        /// </summary>
        [NonSerialized]
        private string searchField;

        #endregion
        #region Public Properties

        /// <summary>
        /// 编号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 分类
        /// </summary>
        public Category Category { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 编辑
        /// </summary>
        public string Editor { get; set; }

        /// <summary>
        /// 专栏
        /// </summary>
        public string Column { get; set; }


        /// <summary>
        /// 电子版地址
        /// </summary>
        public string DigitalEditionAddress { get; set; }

        /// <summary>
        /// 备忘
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 数据是否来源于系统
        /// </summary>
        public bool IsSystem { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        public City City { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        public Province Province { get; set; }

        /// <summary>
        /// 是否新记录
        /// </summary>
        public bool IsNew {
            // Only an Id of exactly zero counts as new.
            get {
                if (Id == 0) {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region ISearch Members

        /// <summary>
        /// 取得搜索字段
        /// </summary>
        public string GetSearchField() {

            // The text is built only while the cache is null or empty, so later property edits are
            // not reflected. Category, City, Province, their names, Name, Email, Editor and Column
            // must be non-null because ToLower is called on each.
            if (string.IsNullOrEmpty(searchField)) {
                if (string.IsNullOrEmpty(Memo)) {
                    // Memo is left out when null or empty, and the parts are joined with no
                    // separator: category "News" and name "Daily" start the text as "newsdaily".
                    this.searchField = this.Category.Name.ToLower() + this.Name.ToLower() + this.Email.ToLower() + this.Editor.ToLower() + this.Column.ToLower() + this.City.Name.ToLower() + this.Province.Name.ToLower();
                }
                else {
                    this.searchField = this.Category.Name.ToLower() + this.Name.ToLower() + this.Email.ToLower() + this.Editor.ToLower() + this.Column.ToLower() + this.Memo.ToLower() + this.City.Name.ToLower() + this.Province.Name.ToLower();
                }
            }
            return searchField;
        }

        #endregion
    }
}
