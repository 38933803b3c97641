namespace GARTEBEX.DataStore.Entity
{
    /// <summary>
    /// Values follow declaration order, so reordering changes their numeric values.
    /// </summary>
    public enum HeightType
    {
        /// <summary>
        /// 真高
        /// </summary>
        TrueHeight,

        /// <summary>
        /// 下げ振り
        /// </summary>
        BottomNotch
    }
}
