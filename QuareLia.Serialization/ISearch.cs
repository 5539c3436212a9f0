namespace QuareLia.Serialization {
    /// <summary>
    /// 所有具备搜索功能的类必须实现此接口
    /// </summary>
    public interface ISearch {
        /// <summary>
        /// 取得搜索字段
        /// </summary>
        string GetSearchField();
    }
}
