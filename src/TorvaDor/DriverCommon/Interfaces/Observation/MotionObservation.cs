/*
 * Holds one motion reading: an orientation, X, Y and Z values and a confidence, all fixed at
 * construction and exposed read-only through IMotionObservation.
 */
namespace TorvaDor.DriverCommon.Interfaces.Observation
{
    using TorvaDor.Interfaces.TotalStation.Observations;
    
    public class MotionObservation
        : IMotionObservation
    {
        /// <summary>
        /// The fields are readonly, so an instance never changes after the constructor runs and can
        /// be read from several threads without locking.
        /// </summary>
        readonly double _orientation;
        readonly double _x;
        readonly double _y;
        readonly double _z;
        readonly double _confidence;
        
        /// <summary>
        /// Stores the arguments exactly as given, with no range or NaN checks, so a confidence
        /// outside any expected range passes through unchanged.
        /// </summary>
        public MotionObservation(double orientation, double x, double y, double z, double confidence)
        {
            _orientation = orientation;
            _x = x;
            _y = y;
            _z = z;
            _confidence = confidence;
        }

        public double Orientation
        {
            get
            {
                return _orientation;
            }
        }
        

        public double X
        {
            get
            {
                return _x;
            }
        }
        

        public double Y
        {
            get
            {
                return _y;
            }
        }

        
        public double Z
        {
            get
            {
                return _z;
            }
        }

        
        public double Confidence
        {
            get
            {
                return _confidence;
            }
        }
    }

}
