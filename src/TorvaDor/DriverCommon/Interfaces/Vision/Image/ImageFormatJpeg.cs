/*
 * Describes the JPEG format with an adjustable quality value kept between 0 and 1.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Image
{
    using System;
    using TorvaDor.Interfaces.Vision.Image;

    public class ImageFormatJpeg : IImageFormatJpeg
    {
        private double _quality;

        /// <summary>
        /// The default quality is stored without the range check that the Quality setter applies.
        /// </summary>
        public ImageFormatJpeg(double defaultQuality)
        {
            this._quality = defaultQuality;
        }

        #region IImageFormat

        public ImageFormatType FormatType => ImageFormatType.Jpeg;

        #endregion

        #region IImageFormatJpeg

        public double Quality
        {
            get { return this._quality; }
            set
            {
                // Bounds are inclusive, so 0.0 and 1.0 are accepted; an out-of-range value throws
                // and leaves the old quality unchanged.
                if (value < 0.0)
                    throw new ArgumentOutOfRangeException("Quality must not be smaller than 0.");
                if (value > 1.0)
                    throw new ArgumentOutOfRangeException("Quality must not be bigger than 1.");
                this._quality = value;
            }
        }

        #endregion
    }
}
