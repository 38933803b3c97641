/*
 * Flag values overlap: PointA is 0, and Station equals PointB | Henshin (1 | 2).
 */
using System;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    [Flags]
    public enum KyokaiPointType
    {
        PointA = 0,
        PointB = 1,

        /// <summary>
        /// 瓢の点
        /// </summary>
        Henshin = 1 << 1,

        /// <summary>
        /// 境界点上の器械点
        /// </summary>
        Station = 3,
    }
}
