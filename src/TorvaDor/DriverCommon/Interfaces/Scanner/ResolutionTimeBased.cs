/*
 * Describes a scan resolution set by a time limit, not by point counts. TimeLimit may only be set
 * within the bounds that TimeLimitMin and TimeLimitMax return. Without bounds, they default to
 * TimeSpan.Zero and TimeSpan.MaxValue. Equality with another resolution compares only the time
 * limit.
 */
using System;
using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    public class ResolutionTimeBased : IResolutionTimeBased
    {
        private readonly TimeSpan _timeLimitMin = TimeSpan.Zero;
        private readonly TimeSpan _timeLimitMax = TimeSpan.MaxValue;
        private TimeSpan _timeLimit = TimeSpan.Zero;

        protected ResolutionTimeBased(TimeSpan timeLimitMin, TimeSpan timeLimitMax)
        {
            _timeLimitMin = timeLimitMin;
            _timeLimitMax = timeLimitMax;
        }

        protected ResolutionTimeBased()            
        {

        }

        public ResolutionType ResolutionType
        {
            get { return ResolutionType.TimeScan; }
        }

        /// <summary>
        /// The setter checks against the virtual TimeLimitMin/TimeLimitMax getters, so a subclass
        /// that overrides them changes the bounds. With bounds of 1 s and 10 s, setting 500 ms
        /// throws and setting 10 s is accepted, since both ends are inclusive.
        /// </summary>
        public virtual TimeSpan TimeLimit
        {
            get { return _timeLimit; }
            set
            {
                if (value < TimeLimitMin)
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                if (value > TimeLimitMax)
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                _timeLimit = value;
            }
        }

        public virtual TimeSpan TimeLimitMin
        {
            get { return _timeLimitMin; }
        }

        public virtual TimeSpan TimeLimitMax
        {
            get { return _timeLimitMax; }
        }

        #region IEquatable[IScanResolution] Members

        /// <summary>
        /// Any IResolutionTimeBased with the same TimeLimit counts as equal, even if its concrete
        /// type or min/max bounds differ.
        /// </summary>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
                return false;
            if (!(other is IResolutionTimeBased))
                return false;
            return TimeLimit == (other as IResolutionTimeBased).TimeLimit;
        }

        #endregion
    }
}
