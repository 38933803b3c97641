namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <summary>Instrument auto focus offset calibration result. Implements TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationResultAutoFocusOffset.</summary>
    public class CalibrationResultAutoFocusOffset : TorvaDor.Interfaces.TotalStation.Calibration.ICalibrationResultAutoFocusOffset
    {
        /// <summary>Instrument auto focus offset on the face 1 side in millimeters.</summary>
        private double _offsetFace1;
        /// <summary>Instrument auto focus offset on the face 2 side in millimeters.</summary>
        private double _offsetFace2;

        /// <summary>Create an object to describe calibration results for the auto focus offset.</summary>
        /// <param name="offsetFace1">Instrument auto focus offset on the face 1 side in millimeters.</param>
        /// <param name="offsetFace2">Instrument auto focus offset on the face 2 side in millimeters.</param>
        public CalibrationResultAutoFocusOffset(double offsetFace1, double offsetFace2)
        {
            // Face 1 and face 2 offsets are stored separately in millimeters and never combined or
            // compared here, so a difference between the faces is kept as measured. No sign or
            // range check is applied, and the private setters make the result read-only after
            // construction.
            OffsetFace1 = offsetFace1;
            OffsetFace2 = offsetFace2;
        }

        /// <summary>Instrument auto focus offset on the face 1 side in millimeters.</summary>
        public double OffsetFace1 { get => _offsetFace1; private set => _offsetFace1 = value; }
        /// <summary>Instrument auto focus offset on the face 2 side in millimeters.</summary>
        public double OffsetFace2 { get => _offsetFace2; private set => _offsetFace2 = value; }

        /// <summary>
        /// A caller holding only the general result interface uses this fixed tag to know that the
        /// face offsets can be read; it must match the data this class carries.
        /// </summary>
        public TorvaDor.Interfaces.Calibration.CalibrationResultType CalibrationResultType => TorvaDor.Interfaces.TotalStation.Calibration.CalibrationResultTypeTotalStation.AutoFocusOffset;
    }
}
