namespace GARTEBEX.Model.Unit.Angle
{
    /// <summary>
    /// Dms文字列のフォーマットの種類
    /// </summary>
    public enum DmsFormat
    {
        /// <summary>
        /// スペースなし
        /// WithNoSpace
        /// </summary>
        WithNoSpace,

        /// <summary>
        /// ドット
        /// WithPeriod
        /// </summary>
        WithPeriod,

        /// <summary>
        /// スペースあり
        /// WithSpace
        /// </summary>
        WithSpace,

        /// <summary>
        /// ハイフン
        /// WithHyphen
        /// </summary>
        WithHyphen,

        /// <summary>
        /// 度分秒単位を使用する
        /// </summary>
        WithUnit,

        Gon
    }
}
