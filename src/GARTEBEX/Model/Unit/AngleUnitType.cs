namespace GARTEBEX.Model.Unit
{
    /// <summary>
    /// 角度の単位
    /// </summary>
    public enum AngleUnitType
    {
        /// <summary>
        /// 度
        /// </summary>
        Degree,

        /// <summary>
        /// 分
        /// </summary>
        Minute,

        /// <summary>
        /// 秒
        /// </summary>
        Second,

        /// <summary>
        /// ⁰ ⁰ ⁰⁰＝度 分 秒
        /// </summary>
        Dms,

        /// <summary>
        /// ラジアン
        /// </summary>
        Radian,

        /// <summary>
        /// グラード
        /// </summary>
        Grad,

        /// <summary>
        /// ミル
        /// </summary>
        Mil
    }
}
