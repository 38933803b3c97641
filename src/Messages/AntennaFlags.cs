/*
 * Bit flags for left, right and center antennas that can be combined; for example, Left | Center
 * is 5.
 */
using System;

namespace Messages
{
    [Flags]
    internal enum AntennaFlags : int
    {
        None = 0,
        Left = 1,
        Right = 0x2,
        Center = 0x4
    }
}
