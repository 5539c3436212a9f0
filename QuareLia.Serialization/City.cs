using System;

namespace QuareLia.Serialization {
    /// <summary>
    /// 市
    /// </summary>
    [Serializable]
    public class City {
        /// <summary>
        /// 编号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        public Province Province { get; set; }
    }
}
