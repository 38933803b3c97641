/*
 * Members are bit flags that combine with bitwise OR; Unknown is zero, meaning no bit is set.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    [Flags]
    public enum ScanPointFlags
    {
        Unknown = 0x00,
        Coordinate = 0x01,
        Luminance = 0x02,
        Rgb = 0x04,
    }
}
