/*
 * Combinable bit flags, each member one distinct bit; None is zero, so HasFlag(None) is always
 * true.
 */
using System;

namespace GARTEBEX.DataStore
{
    [Flags]
    public enum DataFlags
    {
        None = 0,
        Manual_HorizontalAngle = 1 << 0,
        Manual_VerticalAngle = 1 << 1,
        Manual_SlopeDistance = 1 << 2,
        Manual_SlopeDistance1 = 1 << 3,
        Manual_SlopeDistance2 = 1 << 4,
        Save_XYZ = 1 << 5,
        Save_XY = 1 << 6,
        Save_ZOnly = 1 << 7,
    }
}
