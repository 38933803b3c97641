using System;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// 地点の種類
    /// </summary>
    [Flags]
    public enum OdanPointType
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        Unspecified = 1 << 0,

        /// <summary>
        /// キー入力
        /// </summary>
        Keyin = 1 << 1,

        /// <summary>
        /// 電線点
        /// </summary>
        Wiring = 1 << 2,

        /// <summary>
        /// 補助点（起終点管）
        /// </summary>
        Auxiliary = 1 << 3,

        /// <summary>
        /// 転点
        /// </summary>
        Turning = 1 << 4
    }
}
