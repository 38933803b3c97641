/*
 * Byte identifiers for supervisor states. Values 5 and 8 have no member, and Idle is 254.
 */
namespace Brimeto.Core.Supervisor
{
    internal enum StateId : byte
    {
        None = 0,
        Off = 1,
        Boot = 2,
        Configure = 3,
        PowerSave = 4,
        Run = 6,
        Service = 7,
        Update = 9,
        Idle = 254
    }
}
