namespace GARTEBEX.DataStore.Entity
{
    /// <summary>
    /// Unknown is last. Inserting a member before it changes Unknown's value.
    /// </summary>
    public enum SetupType
    {
        /// <summary>
        /// 既知点
        /// </summary>
        Point,

        /// <summary>
        /// 角度参照設置点
        /// </summary>
        Angle,

        /// <summary>
        /// 自由点（復設点）
        /// </summary>
        Resection,

        /// <summary>
        /// 不明
        /// </summary>
        Unknown
    }
}
