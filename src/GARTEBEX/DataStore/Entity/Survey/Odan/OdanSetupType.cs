namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// Explicit values keep the numbers stable even if members are reordered.
    /// </summary>
    public enum OdanSetupType
    {
        /// <summary>
        /// 直接後視設置
        /// </summary>
        Direct = 0,

        /// <summary>
        /// 既知点設置
        /// </summary>
        Indirect = 1,

        /// <summary>
        /// レベル設置
        /// </summary>
        Level = 2
    }
}
