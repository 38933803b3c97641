/*
 * Role of a point in a Tsuikai survey, such as Backsight.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    public enum TsuikaiPointType
    {
        Backsight,
        Takaku,
        Kyokai,
        Tsukidashi,
        Genkyo
    }
}
