namespace TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    /// <summary>Class implementing TorvaDor.Interfaces.TotalStation.Corrections.ITrunnionAxisError.</summary>
    public class TrunnionAxisError : TorvaDor.Interfaces.TotalStation.Corrections.ITrunnionAxisError
    {
        /// <summary>Trunnion axis error in seconds of arc.</summary>
        private double _Angle;

        /// <summary>Create a new object to store information about trunniom axis error.</summary>
        /// <param name="angle">Trunnion axis error in seconds of arc.</param>
        public TrunnionAxisError(double angle)
        {
            // The value is taken as given, in seconds of arc, with no range check. Unlike the
            // collimation classes, the Angle setter here is public, so this object and
            // CalibrationResultTrunnionAxisError can be changed after construction.
            Angle = angle;
        }

        /// <summary>Trunnion axis error in seconds of arc.</summary>
        public double Angle { get => _Angle; set => _Angle = value; }
    }
}
