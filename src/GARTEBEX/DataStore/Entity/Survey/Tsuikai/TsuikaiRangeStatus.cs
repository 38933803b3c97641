/*
 * Range check result: Ok, outside horizontally or vertically, or unobserved.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    public enum TsuikaiRangeStatus
    {
        Ok,
        OutOfHorizontal,
        OutOfVertical,
        Unobserved
    }
}
