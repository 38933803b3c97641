using System;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// 0 is reserved as InvalidValue, so an unset status never reads as Ok.
    /// </summary>
    internal enum CapabilityStatus : byte
    {
        InvalidValue = 0,
        Ok = 1,
        NotOk = 2,
        Na = 3
    }

    /// <summary>
    /// Bit flags. Both equals Event or File (1 or 2 makes 3).
    /// </summary>
    [Flags]
    internal enum TraceStream : byte
    {
        None = 0,

        /// <summary>
        /// Trace mask stream using the event.
        /// </summary>
        Event = 1,

        /// <summary>
        /// Trace mask stream using the file.
        /// </summary>
        File = 2,

        /// <summary>
        /// Enable both, trace mask using the file and the event.
        /// </summary>
        Both = 3
    }
}
