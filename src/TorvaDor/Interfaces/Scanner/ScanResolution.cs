using System;
using TorvaDor.Interfaces.Files;

namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// Defines the ways a scan resolution can be specified.
    /// </summary>
    public enum ResolutionType 
    {
        /// <summary>
        /// Resolution specified by angular
        /// </summary>
        Angular,

        /// <summary>
        /// Resolution specified by Spatial distance
        /// </summary>
        Spatial,

        /// <summary>
        /// Resolution specified by Preset Index for angles
        /// </summary>
        PresetAngles,

        /// <summary>
        /// Resolution specified by Preset Resolution
        /// </summary>
        PresetSpatials,

        /// <summary>
        /// Resolution specified by time
        /// </summary>
        TimeBased,

        /// <summary>
        /// Resolution specified by Speed
        /// </summary>
        Speed,

        /// <summary>
        /// Resolution specified by Preset Index for Speed
        /// </summary>
        PresetSpeed,

        // Names of the other interface versions for the same types (the SX-Series' Normal is its
        // preset angular resolution, its Custom an angular interval).
        Normal = PresetAngles,
        Custom = Angular,
        SphericalAngle = Angular,
        Meter = Spatial,
        PresetAngle = PresetAngles,
        Preset = PresetAngles,
        ResolutionPreset = PresetAngles,
        TimeScan = TimeBased
    }

    /// <summary>
    /// Define the preset type for scanning preset.
    /// </summary>
    public enum PresetType
    {
        /// <summary>
        /// Resolution Coarse
        /// </summary>
        Coarse,

        /// <summary>
        /// Resolution Standard
        /// </summary>
        Standard,

        /// <summary>
        /// Resolution Fine
        /// </summary>
        Fine,

        /// <summary>
        /// Resolution Super Fine
        /// </summary>
        SuperFine,

        // Names of the other interface versions for the same presets (the SX-Series' RES32 to RES4
        // run from its coarsest angle step, 0.001 rad, to its finest, as its presets 0 to 3 do).
        RES32 = Coarse,
        RES16 = Standard,
        RES8 = Fine,
        RES4 = SuperFine,
        Low = Coarse,
        Normal = Standard,
        High = Fine,
        Maximum = SuperFine
    }

    /// <summary>
    /// Interface for Resolution
    /// </summary>
    public interface IScanResolution : IEquatable<IScanResolution>
    {
        /// <summary>
        /// Gets resolution type of Scanner.
        /// </summary>
        /// <returns>
        /// Resolution Type of Scanner.
        /// </returns>
        ResolutionType ResolutionType { get; }
    }
}
