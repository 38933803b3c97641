namespace GARTEBEX.DataStore.Entity.Survey
{
    /// <summary>
    /// Explicit values are mixed with implicit ones: Brimeto360Active = 3, BrimetoMultiTrackActive
    /// = 5 and BrimetoActiveTrack360 = 7. Check for collisions before adding a member.
    /// </summary>
    public enum TargetType
    {
        /// <summary>
        /// ダイレクトレフ
        /// </summary>
        DirectReflex,
        
        /// <summary>
        /// 通常プリズム
        /// </summary>
        Prism,

        /// <summary>
        /// リモートトラッカー: 通常トラッキング
        /// </summary>
        Brimeto360,

        /// <summary>
        /// リモートトラッカー: Active Lock(ARLock)トラッキング
        /// </summary>
        Brimeto360Active,

        /// <summary>
        /// リモートトラッカー: FineLockトラッキング
        /// </summary>
        Brimeto360Finelock = 8,

        /// <summary>
        /// リモートトラッカー: MultiTrackトラッキング
        /// </summary>
        BrimetoMultiTrack = 4,

        /// <summary>
        /// リモートトラッカー: MultiTrack Active Lockトラッキング
        /// </summary>
        BrimetoMultiTrackActive,

        /// <summary>
        /// リモートトラッカー: MultiTrack FineLockトラッキング
        /// </summary>
        BrimetoMultiTrackFinelock = 9,

        /// <summary>
        /// リモートトラッカープリズム
        /// </summary>
        PrismFinelock = 6,
        /// <summary>
        /// リモートトラッカーfor360
        /// </summary>
        BrimetoActiveTrack360,
        MiniPrism = 10,
        NonTargetPoint,
        FlatMultiPrism,
        MachineTooling,
        ReflectiveSheet,
    }
}
