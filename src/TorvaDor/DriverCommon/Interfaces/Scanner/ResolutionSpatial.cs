using System;
using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Defines the spatial resolution class.
    /// </summary>
    public class ResolutionSpatial : IResolutionSpatial, IEquatable<IScanResolution>
    {
        /// <summary>
        /// The min resolution.
        /// </summary>
        protected double _resolutionMin;

        /// <summary>
        /// The max resolution.
        /// </summary>
        protected double _resolutionMax;

        /// <summary>
        /// The resolution.
        /// </summary>
        protected double _resolution;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolutionSpatial"/> class.
        /// </summary>
        /// <param name="resolutionMin">Minimal spatial resolution</param>
        /// <param name="resolutionMax">Maximal spatial resolution</param>
        protected ResolutionSpatial(double resolutionMin, double resolutionMax)
        {
            // The protected constructors mean only derived types create instances; _resolution
            // stays 0 until IntervalInMeter is set.
            _resolutionMin = resolutionMin;
            _resolutionMax = resolutionMax;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolutionSpatial"/> class.
        /// </summary>
        protected ResolutionSpatial()
        {
        }

        /// <summary>
        /// <see cref="IScanResolution.ResolutionType">Inherited</see>
        /// </summary>
        public virtual ResolutionType ResolutionType => ResolutionType.Meter;

        /// <summary>
        /// <see cref="IResolutionSpatial.IntervalInMeter">Inherited</see>
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Spatial resolution lower than the minimal value.
        /// -or-
        /// Spatial resolution greater than the maximal value.
        /// </exception>
        public virtual double IntervalInMeter
        {
            get
            {
                return _resolution;
            }

            set
            {
                // Check that value is lower than the minimal value
                if (value < ResolutionMin)
                {
                    // Comparison is inclusive: values equal to ResolutionMin or ResolutionMax are
                    // accepted.
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                }

                // Check that value is greater than the maximal value
                if (value > ResolutionMax)
                {
                    // A NaN value fails both comparisons and is stored without an exception.
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                }

                // The range is read through the virtual properties, so a derived type overriding
                // them changes the limits.
                _resolution = value;
            }
        }

        /// <summary>
        /// <see cref="IResolutionSpatial.ResolutionMin">Inherited</see>
        /// </summary>
        public virtual double ResolutionMin => _resolutionMin;

        /// <summary>
        /// <see cref="IResolutionSpatial.ResolutionMax">Inherited</see>
        /// </summary>
        public virtual double ResolutionMax => _resolutionMax;

        /// <summary>
        /// <see cref="IEquatable{T}.Equals(T)">Inherited</see>
        /// </summary>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
            {
                return false;
            }

            // Any IResolutionSpatial matches; resolution type and bounds are not compared.
            if ((other is IResolutionSpatial) == false)
            {
                return false;
            }

            // double.Epsilon makes this effectively exact equality, so 0.01 computed two different
            // ways may compare unequal.
            return (Math.Abs(IntervalInMeter - (other as IResolutionSpatial).IntervalInMeter) < double.Epsilon);
        }
    }
}
