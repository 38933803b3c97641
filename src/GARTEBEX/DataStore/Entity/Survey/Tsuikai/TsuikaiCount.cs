/*
 * Counts run from Half (0) to Three (3); None is explicitly -1.
 */
using System;

namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    public enum TsuikaiCount
    {
        Half,
        One,
        Two,
        Three,
        None = -1
    }
}
