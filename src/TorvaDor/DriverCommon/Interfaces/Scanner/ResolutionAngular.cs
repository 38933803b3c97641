using System;
using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Defines the angular resolution class.
    /// </summary>
    public class ResolutionAngular : IResolutionAngular, IEquatable<IScanResolution>
    {
        /// <summary>
        /// The minimal angular resolution.
        /// </summary>
        protected SphericalAngles _resolutionMin;

        /// <summary>
        /// The maximal angular resolution.
        /// </summary>
        protected SphericalAngles _resolutionMax;

        /// <summary>
        /// The angular resolution.
        /// </summary>
        protected SphericalAngles _resolution;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolutionAngular"/> class.
        /// </summary>
        /// <param name="resolutionMin">Minimal angular resolution</param>
        /// <param name="resolutionMax">Maximal angular resolution</param>
        public ResolutionAngular(SphericalAngles resolutionMin, SphericalAngles resolutionMax)
        {
            // Bounds must be set before IntervalInRadian, because its setter compares against
            // ResolutionMin and ResolutionMax.
            _resolutionMin = resolutionMin;
            _resolutionMax = resolutionMax;
            // Starts at the maximum, which always passes the range check; throws if resolutionMin
            // compares greater than resolutionMax.
            IntervalInRadian = resolutionMax;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolutionAngular"/> class.
        /// </summary>
        public ResolutionAngular()
        {
        }

        /// <summary>
        /// <see cref="IScanResolution.ResolutionType">Inherited</see>
        /// </summary>
        public virtual ResolutionType ResolutionType => ResolutionType.SphericalAngle;

        /// <summary>
        /// <see cref="IResolutionAngular.IntervalInRadian">Inherited</see>
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Lower than the minimal value.
        /// -or-
        /// Greater than the maximal value.
        /// </exception>
        public virtual SphericalAngles IntervalInRadian
        {
            get
            {
                return _resolution;
            }

            set
            {
                // Check that value is lower than the minimal value
                if (value.CompareTo(ResolutionMin) < 0)
                {
                    // The range check relies on SphericalAngles.CompareTo giving the ordering of
                    // both angles together.
                    throw new ArgumentOutOfRangeException("value", "Angular resolution lower than minimal value.");
                }

                // Check that value is greater than the maximal value
                if (value.CompareTo(ResolutionMax) > 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Angular resolution greater than maximal value.");
                }

                // Only reached when value lies within the inclusive range ResolutionMin to
                // ResolutionMax.
                _resolution = value;
            }
        }

        /// <summary>
        /// <see cref="IResolutionAngular.ResolutionMin">Inherited</see>
        /// </summary>
        public virtual SphericalAngles ResolutionMin => _resolutionMin;

        /// <summary>
        /// <see cref="IResolutionAngular.ResolutionMax">Inherited</see>
        /// </summary>
        public virtual SphericalAngles ResolutionMax => _resolutionMax;

        /// <summary>
        /// <see cref="IEquatable{T}.Equals(T)">Inherited</see>
        /// </summary>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
            {
                return false;
            }

            // Any IResolutionAngular qualifies, including preset types; resolution type and bounds
            // are not compared.
            if ((other is IResolutionAngular) == false)
            {
                return false;
            }

            SphericalAngles otherVal = (other as IResolutionAngular).IntervalInRadian;
            // double.Epsilon is the smallest positive double, so this is effectively exact
            // equality; 0.1 and 0.1 plus 1e-17 differ.
            if (!(Math.Abs(IntervalInRadian.HorizontalAngle - otherVal.HorizontalAngle) < double.Epsilon))
            {
                return false;
            }

            otherVal = (other as IResolutionAngular).IntervalInRadian;
            // Both horizontal and vertical must match for equality.
            return Math.Abs(IntervalInRadian.VerticalAngle - otherVal.VerticalAngle) < double.Epsilon;
        }
    }
}
