namespace GARTEBEX.Model.Unit
{
    /// <summary>
    /// 圧力の単位
    /// </summary>
    public enum PressureUnitType
    {
        /// <summary>
        /// 気圧
        /// </summary>
        Atmosphere,

        /// <summary>
        /// バール
        /// </summary>
        Bar,

        /// <summary>
        /// ヘクトパスカル
        /// </summary>
        Hectopascal,

        /// <summary>
        /// インチ水銀柱
        /// </summary>
        InchesOfMercury,

        /// <summary>
        /// ミリ水銀柱
        /// </summary>
        MillimetersOfMercury,

        /// <summary>
        /// パスカル
        /// </summary>
        Pascal,

        /// <summary>
        /// 重量ポンド毎平方フィート
        /// </summary>
        PoundsPerSquareFoot,

        /// <summary>
        /// 重量ポンド毎平方インチ
        /// </summary>
        PoundsPerSquareInch
    }
}
