namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// 観測方法
    /// </summary>
    public enum OdanObservationType
    {
        /// <summary>
        /// キー入力
        /// </summary>
        Keyin = 0,

        /// <summary>
        /// トータルステーション
        /// </summary>
        TotalStation = 1,

        /// <summary>
        /// ポール
        /// </summary>
        Pole = 2,

        /// <summary>
        /// レベル
        /// </summary>
        Level = 3
    }
}
