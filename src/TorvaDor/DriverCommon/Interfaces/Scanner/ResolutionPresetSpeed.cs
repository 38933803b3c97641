using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Defines the preset resolution class with preset type.
    /// </summary>
    public class ResolutionPresetSpeed : ResolutionSpeed, IResolutionPreset, IEquatable<IScanResolution>
    {
        /// <summary>
        /// Supported preset types.
        /// </summary>
        private IEnumerable<PresetType> _supportedPresetTypes;

        /// <summary>
        /// The list of supported sub levels.
        /// </summary>
        private IEnumerable<int> _subLevels;

        /// <summary>
        /// The preset type.
        /// </summary>
        private PresetType _presetType;

        /// <summary>
        /// The sublevel.
        /// </summary>
        private int _sublevel;

        /// <summary>
        /// The function to get the preset resolution speed.
        /// </summary>
        private Func<PresetType, Tuple<double, double>> _getPresetSpeed;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolutionPresetSpeed"/> class.
        /// </summary>
        /// <param name="presetType">The preset type.</param>
        /// <param name="supportedPresets">Supported preset types.</param>
        /// <param name="getPresetSpeed">The function to get the preset speed.</param>
        public ResolutionPresetSpeed(
            PresetType presetType,
            IEnumerable<PresetType> supportedPresets,
            Func<PresetType, Tuple<double, double>> getPresetSpeed) : base()
        {
            // Base constructor leaves limits at 0 to 100 for both frequency and vertical speed, so
            // preset speeds outside that range throw.
            _supportedPresetTypes = supportedPresets;
            _getPresetSpeed = getPresetSpeed;
            // Must come after _getPresetSpeed is assigned, since the setter calls it immediately.
            PresetType = presetType;
            // Only sub level 0 is offered; SubLevel is not checked against this list.
            _subLevels = new[] { 0 };
            _sublevel = 0;
        }

        /// <summary>
        /// <see cref="IScanResolution.ResolutionType">Inherited</see>
        /// </summary>
        public override ResolutionType ResolutionType => ResolutionType.PresetSpeed;

        /// <summary>
        /// <see cref="IResolutionPreset.ListSupportedPresetTypes">Inherited</see>
        /// </summary>
        public IEnumerable<PresetType> ListSupportedPresetTypes => _supportedPresetTypes;

        /// <summary>
        /// <see cref="IResolutionPreset.PresetType">Inherited</see>
        /// </summary>
        public PresetType PresetType
        {
            get
            {
                return _presetType;
            }

            set
            {
                // The function must return a tuple of frequency and vertical speed; a null tuple
                // throws before any field changes.
                var presetSpeed = _getPresetSpeed(value);
                // If Frequency throws, the preset type is not changed; if VerticalSpeed throws,
                // Frequency has already changed.
                Frequency = presetSpeed.Item1;
                VerticalSpeed = presetSpeed.Item2;
                // Assigned last so the type only changes after both speeds passed their range
                // checks.
                _presetType = value;
            }
        }

        /// <summary>
        /// <see cref="IResolutionPreset.ListSupportedSubLevel">Inherited</see>
        /// </summary>
        public IEnumerable<int> ListSupportedSubLevel => _subLevels;

        /// <summary>
        /// <see cref="IResolutionPreset.SubLevel">Inherited</see>
        /// </summary>
        public int SubLevel
        {
            get
            {
                return _sublevel;
            }

            set
            {
                // Any integer is accepted, not only values from ListSupportedSubLevel.
                _sublevel = value;
            }
        }

        /// <summary>
        /// <see cref="IEquatable{T}.Equals(T)">Inherited</see>
        /// </summary>
        public new bool Equals(IScanResolution other)
        {
            // A plain ResolutionSpeed has a different ResolutionType, so it never equals a preset
            // speed.
            if (other == null || other.ResolutionType != ResolutionType)
            {
                return false;
            }

            // Same preset type is required before the speeds are compared in the base.
            if (!(other is IResolutionPreset) || (other as IResolutionPreset).PresetType != PresetType)
            {
                return false;
            }

            // Compares frequency and vertical speed; supported presets and sub level are ignored.
            return base.Equals(other);
        }
    }
}
