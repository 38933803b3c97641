/*
 * Chooses whether the first or last surveyed point is assigned.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    public enum TsuikaiStationAssign
    {
        FirstSurveyedPoint,
        LastSurveyedPoint
    }
}
