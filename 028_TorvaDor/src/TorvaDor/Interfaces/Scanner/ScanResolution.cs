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

        /// <summary>
        /// Normal resolution of the instrument
        /// </summary>
        Normal,

        /// <summary>
        /// Custom resolution
        /// </summary>
        Custom,

        // Names of the other interface versions for the same types.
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

        /// <summary>
        /// Resolution of 4 (1/4 of the instrument's finest)
        /// </summary>
        RES4,

        /// <summary>
        /// Resolution of 8
        /// </summary>
        RES8,

        /// <summary>
        /// Resolution of 16
        /// </summary>
        RES16,

        /// <summary>
        /// Resolution of 32
        /// </summary>
        RES32,

        // Names of the other interface versions for the same presets.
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
