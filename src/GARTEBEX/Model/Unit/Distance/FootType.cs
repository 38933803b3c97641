namespace GARTEBEX.Model.Unit.Distance
{
    /// <summary>
    /// フィートの種類
    /// </summary>
    public enum FootType
    {
        /// <summary>
        /// ヨーロッパ系、ウスズ系
        /// </summary>
        International,

        /// <summary>
        /// アメリカ系、サーベイ系
        /// </summary>
        USSurvey
    }
}
