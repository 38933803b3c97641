namespace TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    /// <summary>Abstract base class for object implementing TorvaDor.Interfaces.TotalStation.Corrections.ICollimationError.</summary>
    public abstract class CollimationErrorBase : TorvaDor.Interfaces.TotalStation.Corrections.ICollimationError
    {
        /// <summary>Collimation error in the horizontal direction in seconds of arc.</summary>
        private double _horizontalAngle;
        /// <summary>Collimation error in the vertical direction in seconds of arc.</summary>
        private double _VerticalAngle;
        /// <summary>Create a new object to store information about instrument collimation error.</summary>
        /// <param name="horizontalAngle">Collimation error in the horizontal direction in seconds of arc.</param>
        /// <param name="verticalAngle">Collimation error in the vertical direction in seconds of arc.</param>
        protected CollimationErrorBase(double horizontalAngle, double verticalAngle)
        {
            // Both axes are stored exactly as passed, with no range check or normalisation, so a
            // NaN or a value outside any sensible angle passes through unchanged. The two
            // assignments are independent and their order has no effect. The setters are private,
            // so after this constructor the pair can never change, which lets the optical,
            // tracker, green high power laser and calibration result subclasses share one
            // immutable value holder.
            VerticalAngle = verticalAngle;
            // Parameters arrive as horizontal then vertical; swapping them at a call site compiles
            // silently, since both are plain doubles in seconds of arc.
            HorizontalAngle = horizontalAngle;
        }
        /// <summary>Collimation error in the horizontal direction in seconds of arc.</summary>
        public double HorizontalAngle { get => _horizontalAngle; private set => _horizontalAngle = value; }
        /// <summary>Collimation error in the vertical direction in seconds of arc.</summary>
        public double VerticalAngle { get => _VerticalAngle; private set => _VerticalAngle = value; }
    }

    /// <summary>Class implementing TorvaDor.Interfaces.TotalStation.Corrections.IGreenHighPowerLaserCollimationError.</summary>
    public class GreenHighPowerLaserCollimationError : CollimationErrorBase, TorvaDor.Interfaces.TotalStation.Corrections.IGreenHighPowerLaserCollimationError
    {
        /// <summary>Create a new object to store information about green high power laser collimation error.</summary>
        /// <param name="horizontalAngle">Collimation error in the horizontal direction in seconds of arc.</param>
        /// <param name="verticalAngle">Collimation error in the vertical direction in seconds of arc.</param>
        public GreenHighPowerLaserCollimationError(double horizontalAngle, double verticalAngle) :
            base(horizontalAngle, verticalAngle)
        { }
    }

    /// <summary>Class implementing TorvaDor.Interfaces.TotalStation.Corrections.IOpticalCollimationError.</summary>
    public class OpticalCollimationError : CollimationErrorBase, TorvaDor.Interfaces.TotalStation.Corrections.IOpticalCollimationError
    {
        /// <summary>Create a new object to store information about optical collimation error.</summary>
        /// <param name="horizontalAngle">Collimation error in the horizontal direction in seconds of arc.</param>
        /// <param name="verticalAngle">Collimation error in the vertical direction in seconds of arc.</param>
        public OpticalCollimationError(double horizontalAngle, double verticalAngle) :
            base(horizontalAngle, verticalAngle)
        { }
    }
    /// <summary>Class implementing TorvaDor.Interfaces.TotalStation.Corrections.ITrackerCollimationError.</summary>
    public class TrackerCollimationError : CollimationErrorBase, TorvaDor.Interfaces.TotalStation.Corrections.ITrackerCollimationError
    {
        /// <summary>Create a new object to store information about tracker collimation error.</summary>
        /// <param name="horizontalAngle">Collimation error in the horizontal direction in seconds of arc.</param>
        /// <param name="verticalAngle">Collimation error in the vertical direction in seconds of arc.</param>
        public TrackerCollimationError(double horizontalAngle, double verticalAngle) :
            base(horizontalAngle, verticalAngle)
        { }
    }
}
