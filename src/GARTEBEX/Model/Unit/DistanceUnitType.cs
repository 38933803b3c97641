namespace GARTEBEX.Model.Unit
{
    /// <summary>
    /// 距離の単位
    /// </summary>
    public enum DistanceUnitType
    {
        /// <summary>
        /// メートル
        /// </summary>
        Meter,

        /// <summary>
        /// ミリメートル
        /// </summary>
        Millimeter,

        /// <summary>
        /// フィート
        /// </summary>
        Foot,

        /// <summary>
        /// ヤード
        /// </summary>
        Yard,

        /// <summary>
        /// センチメートル
        /// </summary>
        Centimeter
    }
}
