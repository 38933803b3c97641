/*
 * Holds a velocity as three double components given to the constructor, tagged with
 * ObservationType.RTXVelocity; no units or frame are checked or converted.
 */
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class RTXVelocityObservation : IRTXVelocityObservation
    {
        public RTXVelocityObservation(double x, double y, double z)
        {
            // Values are stored exactly as given, so NaN or infinity is not rejected, and they
            // cannot change after construction.
            X = x;
            Y = y;
            Z = z;
        }

        public ObservationType ObservationType
        {
            get { return ObservationType.RTXVelocity; }
        }

        /// <summary>Velocity X component</summary>
        public double X { get; private set; }

        /// <summary>Velocity Y component</summary>
        public double Y { get; private set; }

        /// <summary>Velocity Z component</summary>
        public double Z { get; private set; }
    }
}
