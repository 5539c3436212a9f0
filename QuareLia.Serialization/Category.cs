using System;

namespace QuareLia.Serialization {
    /// <summary>
    /// 分类
    /// </summary>
    [Serializable]
    public class Category {
        /// <summary>
        /// 编号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string ShowName {
            get {
                // Name "Daily" with Count 3 shows as "Daily(3)".
                return this.Name + "(" + this.Count + ")";
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        public int ItemOrder { get; set; }

        /// <summary>
        /// 数据是否来源于系统
        /// </summary>
        public bool IsSystem { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 是否新记录
        /// </summary>
        public bool IsNew {
            get {
                // Same rule as Newspaper: Id 0 means the category is not yet saved.
                if (Id == 0) {
                    return true;
                }
                return false;
            }
        }
    }
}
