/*
 * Pairs run as 1r, 1L, 2L, 2r, 3r, 3L, repeated for remeasurements; Undefined is last, with value
 * 12.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    public enum TsuikaiMeasurementType
    {
        Measure_1r,
        Measure_1L,
        Measure_2L,
        Measure_2r,
        Measure_3r,
        Measure_3L,
        Remeasure_1r,
        Remeasure_1L,
        Remeasure_2L,
        Remeasure_2r,
        Remeasure_3r,
        Remeasure_3L,
        Undefined
    }
}
