/*
 * Numeric codes for the battery interface: AC line state, cell chemistry, a power-change event, a
 * battery-status function and combinable status flags.
 */
using System;

namespace Brimeto.Core.Battery
{
    internal enum Ac : uint
    {
        Offline = 0,
        Online = 1,
        BackupPower = 2,
        UnknownAcPower = 255
    }

    internal enum Chemistry : uint
    {
        Alkaline = 1,
        Nicd = 2,
        Nimh = 3,
        Lion = 4,
        Lipoly = 5,
        Zincair = 6,
        UnknownBatteryChemistry = 255
    }

    internal enum EventId : byte
    {
        PowerChanged = 1
    }

    [Flags]
    internal enum Flag : uint
    {
        High = 1,
        Low = 2,
        Critical = 4,
        Charging = 8,
        NoBattery = 128,
        /// <summary>
        /// 255 sets all eight low bits, so a bitwise test for High, Low, Critical, Charging or
        /// NoBattery also succeeds on it; check for equality first.
        /// </summary>
        UnknownBatteryFlag = 255,
        SystemHeatWarm = 4096,
        SystemHeatCritical = 8192,
        ButtonPowerOff = 65536,
        SoftwarePowerOff = 131072
    }

    internal enum FunctionId : byte
    {
        BatteryStatus = 1
    }
}
