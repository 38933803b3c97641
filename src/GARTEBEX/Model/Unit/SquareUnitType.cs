namespace GARTEBEX.Model.Unit
{
    /// <summary>
    /// 二次元計測の単位
    /// </summary>
    public enum SquareUnitType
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
