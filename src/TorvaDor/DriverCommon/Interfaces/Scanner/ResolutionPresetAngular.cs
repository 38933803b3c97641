using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Defines the angular resolution class with preset type.
    /// </summary>
    public class ResolutionPresetAngular : ResolutionAngular, IResolutionPreset, IEquatable<IScanResolution>
    {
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
        /// Supported preset types.
        /// </summary>
        private IEnumerable<PresetType> _supportedPresetTypes;

        /// <summary>
        /// The function to get the preset resolution angular.
        /// </summary>
        private Func<PresetType, SphericalAngles[]> _getPresetAngular;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolutionPresetAngular"/> class.
        /// </summary>
        /// <param name="presetType">The preset type.</param>
        /// <param name="suppportedPresets">Supported preset types.</param>
        /// <param name="getPresetAngular">The function to get the preset angular.</param>
        public ResolutionPresetAngular(
            PresetType presetType,
            IEnumerable<PresetType> suppportedPresets,
            Func<PresetType, SphericalAngles[]> getPresetAngular)
        {
            // The parameterless base constructor leaves all angles at default until PresetType is
            // set below.
            _supportedPresetTypes = suppportedPresets;
            // Only sub level 1 is offered here, unlike the speed preset which offers 0.
            _subLevels = new[] { 1 };
            _sublevel = 1;
            _getPresetAngular = getPresetAngular;
            // Must run after _getPresetAngular is assigned, since the setter calls it immediately.
            PresetType = presetType;
        }

        /// <summary>
        /// <see cref="IScanResolution.ResolutionType">Inherited</see>
        /// </summary>
        public override ResolutionType ResolutionType => ResolutionType.PresetAngle;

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
                // The function must return at least two angles: index 0 the minimum, index 1 the
                // maximum; fewer throws IndexOutOfRangeException.
                var presetAngular = _getPresetAngular(value);
                _resolutionMin = presetAngular[0];
                _resolutionMax = presetAngular[1];
                // Written to the field directly, skipping the range check, and reset to the
                // maximum on every preset change.
                _resolution = presetAngular[1];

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
                // Any integer is accepted without checking ListSupportedSubLevel.
                _sublevel = value;
            }
        }

        /// <summary>
        /// <see cref="IEquatable{T}.Equals(T)">Inherited</see>
        /// </summary>
        public new bool Equals(IScanResolution other)
        {
            if (other == null || other.ResolutionType != ResolutionType)
            {
                return false;
            }

            // A different preset type is unequal even when the angles match.
            if (!(other is IResolutionPreset) || (other as IResolutionPreset).PresetType != PresetType)
            {
                return false;
            }

            // Compares only horizontal and vertical intervals, not bounds.
            return base.Equals(other);
        }
    }
}
