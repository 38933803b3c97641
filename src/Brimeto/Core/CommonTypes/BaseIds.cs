/*
 * Message severity codes, and instrument access levels ordered from Locked (0) to Admin (100).
 */
namespace Brimeto.Core.CommonTypes
{
    internal enum Severity : byte
    {
        /// <summary>
        /// Debug information
        /// </summary>
        Info = 1,
        Warning = 2,
        Error = 3
    }

    internal enum InstrumentAccessLevel : byte
    {
        Locked = 0,
        User = 1,
        Trace = 20,
        Service = 50,
        Device = 80,
        Admin = 100
    }
}
