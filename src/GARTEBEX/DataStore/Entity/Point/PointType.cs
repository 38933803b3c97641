using System;

namespace GARTEBEX.DataStore.Entity.Point
{
    /// <summary>
    /// Bit flags. Unspecified is 1, not 0, so a value of 0 has no name.
    /// </summary>
    [Flags]
    public enum PointType
    {
        /// <summary>
        /// 未指定
        /// </summary>
        Unspecified = 1 << 0,

        /// <summary>
        /// 座標面積記簿不動点
        /// </summary>
        Control = 1 << 1,

        /// <summary>
        /// 現地復元点
        /// </summary>
        Surveyed = 1 << 2,

        /// <summary>
        /// 座標値はあるが、観測していない
        /// </summary>
        Calculated = 1 << 3,

        /// <summary>
        /// 杭打ち点
        /// </summary>
        Stakeouted = 1 << 4,
    }
}
