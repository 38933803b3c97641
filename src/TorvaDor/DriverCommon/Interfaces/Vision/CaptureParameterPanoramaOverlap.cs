/*
 * Holds a panorama overlap value and its lower and upper bounds; the Overlap setter enforces the
 * bounds, while the bounds themselves can be changed without limit.
 */
using System;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterPanoramaOverlap : ICaptureParameterPanoramaOverlap
    {
        #region Fields
        private int _overlap;
        private int _overlapMaximum;
        private int _overlapMinimum;
        #endregion

        #region Constructor

        public CaptureParameterPanoramaOverlap(int overlap, int min, int max)
        {
            // The field is written directly because both bounds are still 0 here, so the Overlap
            // setter would check against zeros instead of min and max.
            _overlap = overlap;
            OverlapMinimum = min;
            OverlapMaximum = max;
        }
        #endregion

        #region Properties
        public CaptureParameterType Type { get { return CaptureParameterType.PanoramaOverlap; } }

        public int Overlap
        {
            get { return _overlap; }
            set
            {
                // Both bounds are inclusive: with minimum 10 and maximum 50, values 10 through 50
                // are stored, while 9 and 51 throw ArgumentOutOfRangeException. The bounds are
                // read on each assignment, so changing them affects only later sets.
                if (value < OverlapMinimum)
                {
                    throw new ArgumentOutOfRangeException("Overlap", string.Format("Overlap must not be smaller than {0}", OverlapMinimum));
                }
                if (value > OverlapMaximum)
                {
                    throw new ArgumentOutOfRangeException("Overlap", string.Format("Overlap must not be greater than {0}", OverlapMaximum));
                }
                _overlap = value;
            }
        }

        public int OverlapMaximum
        {
            get { return _overlapMaximum; }
            set { _overlapMaximum = value; }
        }

        public int OverlapMinimum
        {
            get { return _overlapMinimum; }
            set { _overlapMinimum = value; }
        }
        #endregion
    }
}
