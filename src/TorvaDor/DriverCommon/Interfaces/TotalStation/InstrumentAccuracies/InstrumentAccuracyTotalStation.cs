using TorvaDor.Interfaces.TotalStation.InstrumentAccuracies;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.InstrumentAccuracies
{
    /// <summary>
    /// This class describes all accuracy possibilities of a total station with
    /// its horizontal angle accuracy and its measurement accuracy
    /// </summary>
    public class InstrumentAccuracyTotalStation : IInstrumentAccuracyTotalStation
    {
        #region Properties
        /// <summary>
        /// Returns the horizontal angle accuracy
        /// </summary>
        public double HorizontalAngleAccuracy
        {
            get { return _horzAngleAccuracy; }
            private set { _horzAngleAccuracy = value; }
        }
        /// <summary>
        /// Returns the vertical angle accuracy
        /// </summary>
        public double VerticalAngleAccuracy
        {
            get { return _vertAngleAccuracy; }
            private set { _vertAngleAccuracy = value; }
        }
        /// <summary>
        /// returns the edm accuracy addition constant
        /// </summary>
        public double EDMAccuracyAdditionConstant
        {
            get { return _edmAdditionConstant; }
            private set { _edmAdditionConstant = value; }
        }
        /// <summary>
        /// Returns the edm accuracy scale factor
        /// </summary>
        public double EDMAccuracyScaleFactor
        {
            get { return _edmScaleFactorPPM; }
            private set { _edmScaleFactorPPM = value; }
        }

        private double _horzAngleAccuracy;
        private double _vertAngleAccuracy;
        private double _edmAdditionConstant;
        private double _edmScaleFactorPPM;
        #endregion
        #region Construction

        /// <summary>
        /// Creates a total station accuracy with the given parameters
        /// </summary>
        /// <param name="horizontalAngleAccuracy">angle accuracy</param>
        /// <param name="verticalAngleAccuracy">angle accuracy</param>
        /// <param name="edmAccuracyConstant">addition constant for distance accuracy</param>
        /// <param name="edmAccuracyScaleFactor">scale factor for distance accuracy</param>
        public InstrumentAccuracyTotalStation(double horizontalAngleAccuracy, double verticalAngleAccuracy, double edmAccuracyConstant, double edmAccuracyScaleFactor)
        {
            // The values are stored exactly as given, with no range or sign checks, and cannot be
            // changed after construction.
            HorizontalAngleAccuracy = horizontalAngleAccuracy;
            VerticalAngleAccuracy = verticalAngleAccuracy;
            EDMAccuracyAdditionConstant = edmAccuracyConstant;
            // Distance accuracy is usually taken as constant plus scale factor times distance in
            // ppm, for example 1 mm + 1.5 ppm over 1000 m gives 2.5 mm; the units depend on what
            // the caller passes.
            EDMAccuracyScaleFactor = edmAccuracyScaleFactor;
        }

        #endregion construction
    }
}
