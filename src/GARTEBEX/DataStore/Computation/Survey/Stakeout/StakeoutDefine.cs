namespace GARTEBEX.DataStore.Computation.Survey.Stakeout
{
    using GARTEBEX.DataStore.Entity.Survey.Stakeout;

    /// <summary>
    /// 杭打ちガイド計算処理のオプション設定オブジェクトを表します。
    /// </summary>
    public static class StakeoutDefine
    {
        /// <summary>
        /// 視座（目的物からみた法線方向）を取得又は設定します。
        /// </summary>
        public static ViewDirection Direction { get; set; }
    }
}
