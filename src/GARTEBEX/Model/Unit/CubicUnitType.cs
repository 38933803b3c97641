namespace GARTEBEX.Model.Unit
{
    /// <summary>
    /// 三次元計測の単位
    /// </summary>
    public enum CubicUnitType
    {
        /// <summary>
        /// メートル
        /// </summary>
        Meter,

        /// <summary>
        /// フィート
        /// </summary>
        Foot,

        /// <summary>
        /// ヤード
        /// </summary>
        Yard
    }
}
