/*
 * Selects which of four observation methods produced a Kyokai observation.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    public enum KyokaiObservationType
    {
        Nihen,
        Chokusetsu,
        Henshin,
        Tape
    }
}
