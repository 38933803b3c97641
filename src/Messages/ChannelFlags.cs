/*
 * Bit flags for primary and secondary channels, where Both (3) equals Primary | Secondary.
 */
using System;

namespace Messages
{
    [Flags]
    internal enum ChannelFlags : int
    {
        None = 0,
        Primary = 1,
        Secondary = 2,
        Both = 3
    }
}
