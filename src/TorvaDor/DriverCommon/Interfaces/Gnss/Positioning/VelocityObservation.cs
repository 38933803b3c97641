/*
 * Holds a velocity observation as a heading plus horizontal and vertical components, fixed at
 * construction because the setters are private, and tagged ObservationType.Velocity; that property
 * is virtual, so a subclass may report a different type.
 */
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class VelocityObservation : IVelocityObservation
    {
        #region Constructors

        public VelocityObservation(double heading, double horizontal, double vertical)
        {
            Heading = heading;
            Horizontal = horizontal;
            Vertical = vertical;
        }

        #endregion Constructors

        #region Public Properties

        public virtual ObservationType ObservationType => ObservationType.Velocity;

        public double Heading { get; private set; }

        public double Horizontal { get; private set; }

        public double Vertical { get; private set; }

        #endregion Public Properties
    }
}
