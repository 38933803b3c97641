namespace GARTEBEX.DataStore.Entity.Setting
{
    /// <summary>
    /// 半球種別
    /// </summary>
    public enum Hemisphere
    {
        /// <summary>
        /// 北半球
        /// </summary>
        North,
        /// <summary>
        /// 南半球
        /// </summary>
        South
    }

    /// <summary>
    /// 角度0設定
    /// </summary>
    public enum AngleZeroDirection
    {
        /// <summary>
        /// 天頂0
        /// </summary>
        ZenithZero,
        /// <summary>
        /// 水平0
        /// </summary>
        HorizontalZero,
        /// <summary>
        /// 北向0
        /// </summary>
        NorthZero,
        /// <summary>
        /// 後視0
        /// </summary>
        BacksightZero,
        /// <summary>
        /// 変換なし
        /// </summary>
        Unknown,
    }
}
