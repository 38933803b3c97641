/*
 * Names angle rounding steps, ordered from degrees through minutes to seconds, plus None when none
 * is chosen.
 */
namespace GARTEBEX.Model.Unit.Angle
{
    /// <summary>
    /// 測角丸め
    /// </summary>
    public enum AngleRounding
    {
        Nearest01Deg,
        Nearest30Min,
        Nearest10Min,
        Nearest01Min,
        Nearest30Sec,
        Nearest20Sec,
        Nearest10Sec,
        Nearest05Sec,
        Nearest01Sec,
        None // 何も指定しない状態
    }
}
