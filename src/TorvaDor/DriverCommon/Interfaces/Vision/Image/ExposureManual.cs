/*
 * Holds a manual exposure time in milliseconds together with the fixed range it must stay within.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Image
{
    using System;
    using TorvaDor.Interfaces.Vision.Image;

    public class ExposureManual : IExposureManual
    {
        private double _milliseconds;

        /// <summary>
        /// The default is stored without a range check; only later assignments through Milliseconds
        /// are validated.
        /// </summary>
        public ExposureManual(double defaultMilliSeconds, double minExposureMilliseconds, double maxExposureMilliseconds)
        {
            this._milliseconds = defaultMilliSeconds;
            this.MinExposureMilliseconds = minExposureMilliseconds;
            this.MaxExposureMilliseconds = maxExposureMilliseconds;
        }

        public ExposureType ExposureType => ExposureType.Manual;
        public double MinExposureMilliseconds { get; private set; }
        public double MaxExposureMilliseconds { get; private set; }
        public double Milliseconds
        {
            get { return this._milliseconds; }
            set
            {
                // Both bounds are inclusive: with a range of 1 to 100, setting 100 succeeds and
                // 100.5 throws, and a rejected value leaves the previous one in place.
                if (value < this.MinExposureMilliseconds)
                    throw new ArgumentOutOfRangeException("value",
                        "Milliseconds must not be smaller than min exposure milliseconds.");
                if (value > this.MaxExposureMilliseconds)
                    throw new ArgumentOutOfRangeException("value",
                        "Milliseconds must not be bigger than max exposure milli seconds.");
                this._milliseconds = value;
            }
        }
    }
}
