/*
 * Reports how far a panorama capture has progressed, as image counts, a time estimate and a
 * derived percentage.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Panorama
{
    using System;
    using TorvaDor.Interfaces.Utilities.Time;
    using TorvaDor.Interfaces.Vision.Panorama;

    public class PanoramaEstimate : IPanoramaEstimate
    {
        public PanoramaEstimate(int completed, int total, ITimeEstimate timeEstimate)
        {
            this.ImagesCompleted = completed;
            this.ImagesTotal = total;
            this.TimeEstimate = timeEstimate;
        }

        public int ImagesCompleted { get; private set; }
        public int ImagesTotal { get; private set; }
        public ITimeEstimate TimeEstimate { get; private set; }
        /// <summary>
        /// Integer percentage rounded down, e.g. 3 of 8 gives 300/8 = 37; a zero total yields 0
        /// instead of dividing by zero.
        /// </summary>
        public int Progress => (this.ImagesTotal == 0 ? 0 : 100 * this.ImagesCompleted / this.ImagesTotal);
    }
}
