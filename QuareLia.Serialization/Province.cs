using System;

namespace QuareLia.Serialization {
    /// <summary>
    /// 省
    /// </summary>
    [Serializable]
    public class Province {
        /// <summary>
        /// 编号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
