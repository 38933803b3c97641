using System;
using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Defines the speed resolution class.
    /// </summary>
    public class ResolutionSpeed : IResolutionSpeed, IEquatable<IScanResolution>
    {
        /// <summary>
        /// The frequency in herts.
        /// </summary>
        private double _frequency = 1.0;

        /// <summary>
        /// The vertical speed in meters per second.
        /// </summary>
        private double _verticalSpeed = 0.1;

        /// <summary>
        /// The minimal frequency in herts.
        /// </summary>
        private readonly double _frequencyMin;

        /// <summary>
        /// The maximal frequency in herts.
        /// </summary>
        private readonly double _frequencyMax = 100;

        /// <summary>
        /// The minimal vertical speed in meters per second.
        /// </summary>
        private readonly double _verticalSpeedMin;

        /// <summary>
        /// The maximal vertical speed in meters per second.
        /// </summary>
        private readonly double _verticalSpeedMax = 100;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolutionSpeed"/> class.
        /// </summary>
        /// <param name="frequencyMin">Minimal frequency</param>
        /// <param name="frequencyMax">Maximal frequency</param>
        /// <param name="vspeedMin">Minimal vertical speed</param>
        /// <param name="vspeedMax">Maximal vertical speed</param>
        protected ResolutionSpeed(double frequencyMin, double frequencyMax, double vspeedMin, double vspeedMax)
        {
            // Replaces the field initializer values; no check that a minimum is not greater than
            // its maximum.
            _frequencyMin = frequencyMin;
            _frequencyMax = frequencyMax;
            _verticalSpeedMin = vspeedMin;
            _verticalSpeedMax = vspeedMax;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResolutionSpeed"/> class.
        /// </summary>
        protected ResolutionSpeed()
        {
        }

        /// <summary>
        /// <see cref="IScanResolution.ResolutionType">Inherited</see>
        /// </summary>
        public virtual ResolutionType ResolutionType => ResolutionType.Speed;

        /// <summary>
        /// <see cref="IResolutionSpeed.Frequency">Inherited</see>
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Lower than the minimal value.
        /// -or-
        /// Greater than the maximal value.
        /// </exception>
        public virtual double Frequency
        {
            get
            {
                return _frequency;
            }

            set
            {
                // Check that value is lower than the minimal value
                if (value < FrequencyMin)
                {
                    // With the parameterless constructor the minimum is 0 and the maximum 100, so
                    // 0 and 100 are both accepted.
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                }

                // Check that value is greater than the maximal value
                if (value > FrequencyMax)
                {
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                }

                // The initial 1.0 is never validated; a derived range that excludes it still
                // reports 1.0 until set.
                _frequency = value;
            }
        }

        /// <summary>
        /// <see cref="IResolutionSpeed.FrequencyMin">Inherited</see>
        /// </summary>
        public virtual double FrequencyMin => _frequencyMin;

        /// <summary>
        /// <see cref="IResolutionSpeed.FrequencyMax">Inherited</see>
        /// </summary>
        public virtual double FrequencyMax => _frequencyMax;

        /// <summary>
        /// <see cref="IResolutionSpeed.VerticalSpeed">Inherited</see>
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Lower than the minimal value.
        /// -or-
        /// Greater than the maximal value.
        /// </exception>
        public virtual double VerticalSpeed
        {
            get
            {
                return _verticalSpeed;
            }

            set
            {
                // Check that value is lower than the minimal value
                if (value < VerticalSpeedMin)
                {
                    // Inclusive bounds; NaN passes both checks and is stored.
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                }

                // Check that value is greater than the maximal value
                if (value > VerticalSpeedMax)
                {
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                }

                // The initial 0.1 is returned unvalidated until a value is set.
                _verticalSpeed = value;
            }
        }

        /// <summary>
        /// <see cref="IResolutionSpeed.VerticalSpeedMin">Inherited</see>
        /// </summary>
        public virtual double VerticalSpeedMin => _verticalSpeedMin;

        /// <summary>
        /// <see cref="IResolutionSpeed.VerticalSpeedMax">Inherited</see>
        /// </summary>
        public virtual double VerticalSpeedMax => _verticalSpeedMax;

        /// <summary>
        /// <see cref="IEquatable{T}.Equals(T)">Inherited</see>
        /// </summary>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
            {
                return false;
            }

            // Any IResolutionSpeed matches, including preset speeds.
            if ((other is IResolutionSpeed) == false)
            {
                return false;
            }

            // Both frequency and vertical speed must be exactly equal, since double.Epsilon is the
            // smallest positive double.
            return (Math.Abs(Frequency - (other as IResolutionSpeed).Frequency) < double.Epsilon &&
                    Math.Abs(VerticalSpeed - (other as IResolutionSpeed).VerticalSpeed) < double.Epsilon);
        }
    }
}
