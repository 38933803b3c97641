/*
 * Declares a catalogue of named interface keys for total-station functions. Each static readonly
 * field pairs an interface type, given as the generic argument, with a name string, and is built
 * once when the class is first used. The fields are typed as InterfaceType<T>, so callers pass
 * them where that key type is expected and get the matching interface type back in the generic
 * parameter. The class adds no instance state of its own. Its protected constructor only forwards
 * a name to the base, so new instances come from subclasses.
 */
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation.InternalMotionSensor;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.RadioConfigurationTS;
using TorvaDor.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.TotalStation.TargetAiming;

namespace TorvaDor.Interfaces.TotalStation
{
    public class InterfaceTypeTotalStation : InterfaceType
    {
        /// <summary>
        /// Each of the 21 fields uses a name string equal to its own field name. A rename must
        /// change both, or lookups by name and by field will disagree.
        /// </summary>
        public static readonly InterfaceType<ISsiMeasurement> Measurement = new InterfaceType<ISsiMeasurement>("Measurement");
        public static readonly InterfaceType<ISsiMeasurePoints> MeasurePoints = new InterfaceType<ISsiMeasurePoints>("MeasurePoints");
        public static readonly InterfaceType<ISsiSearchAndMeasure> SearchAndMeasure = new InterfaceType<ISsiSearchAndMeasure>("SearchAndMeasure");
        public static readonly InterfaceType<ISsiTracking> Tracking = new InterfaceType<ISsiTracking>("Tracking");
        public static readonly InterfaceType<ISsiIdleData> IdleData = new InterfaceType<ISsiIdleData>("IdleData");

        public static readonly InterfaceType<ISsiSearch> Search = new InterfaceType<ISsiSearch>("Search");
        public static readonly InterfaceType<ISsiMultiTargetSearch> MultiTargetSearch = new InterfaceType<ISsiMultiTargetSearch>("MultiTargetSearch");

        /// <summary>
        /// The field is singular but its interface, ISsiTargets, is plural, so the name string does
        /// not follow the type name.
        /// </summary>
        public static readonly InterfaceType<ISsiTargets> Target = new InterfaceType<ISsiTargets>("Target");

        public static readonly InterfaceType<ISsiTrackLight> TrackLight = new InterfaceType<ISsiTrackLight>("TrackLight");
        public static readonly InterfaceType<ISsiReticle> Reticle = new InterfaceType<ISsiReticle>("Reticle");
        public static readonly InterfaceType<ISsiReferenceCircle> ReferenceCircle = new InterfaceType<ISsiReferenceCircle>("ReferenceCircle");
        public static readonly InterfaceType<ISsiHorizontalAngleAdjustment> HorizontalAngleAdjustment = new InterfaceType<ISsiHorizontalAngleAdjustment>("HorizontalAngleAdjustment");
        public static readonly InterfaceType<ISsiLaserPlummet> LaserPlummet = new InterfaceType<ISsiLaserPlummet>("LaserPlummet");
        /// <summary>
        /// The key is named TargetAiming but is bound to ISsiTargetAimingBeta. Code that asks for
        /// this key gets that interface type.
        /// </summary>
        public static readonly InterfaceType<ISsiTargetAimingBeta> TargetAiming = new InterfaceType<ISsiTargetAimingBeta>("TargetAiming");

        public static readonly InterfaceType<ISsiFace> Face = new InterfaceType<ISsiFace>("Face");
        public static readonly InterfaceType<ISsiIdleAngles> IdleAngles = new InterfaceType<ISsiIdleAngles>("IdleAngles");
        public static readonly InterfaceType<ISsiServoFocus> ServoFocus = new InterfaceType<ISsiServoFocus>("ServoFocus");
        public static readonly InterfaceType<ISsiServoFocusAdvanced> ServoFocusAdvanced = new InterfaceType<ISsiServoFocusAdvanced>("ServoFocusAdvanced");
        public static readonly InterfaceType<ISsiRadioConfigurationTS> RadioConfigurationTS = new InterfaceType<ISsiRadioConfigurationTS>("RadioConfigurationTS");
        public static readonly InterfaceType<ISsiInternalMotionSensor> InternalMotionSensor = new InterfaceType<ISsiInternalMotionSensor>("InternalMotionSensor");
        public static readonly InterfaceType<ISsiTargetIdScanning> TargetIdScanning = new InterfaceType<ISsiTargetIdScanning>("TargetIdScanning");

        /// <summary>
        /// Protected rather than private, so a subclass can add further keys that reuse the base
        /// naming.
        /// </summary>
        protected InterfaceTypeTotalStation(string name) : base(name) { }
    }
}
