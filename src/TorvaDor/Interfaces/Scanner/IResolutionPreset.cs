using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// Define the interface of resolution specified by Preset
    /// </summary>
    public interface IResolutionPreset : IScanResolution
    {
        /// <summary>
        /// Gets the supported PresetType of the scanner.
        /// </summary>
        IEnumerable<PresetType> ListSupportedPresetTypes { get; }

        /// <summary>
        /// Gets or sets the scan resolution Preset Type.
        /// </summary>
        PresetType PresetType { get; set; }

        /// <summary>
        /// Gets the supported sub level.
        /// </summary>
        IEnumerable<int> ListSupportedSubLevel { get; }

        /// <summary>
        /// Gets or sets the scan resolution sub level.
        /// </summary>
        int SubLevel { get; set; }
    }
}
