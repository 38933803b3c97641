/*
 * Describes an image format by its type alone, for formats with no extra settings; the type is
 * fixed at construction.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Image
{
    using TorvaDor.Interfaces.Vision.Image;

    public class ImageFormatBasic : IImageFormat
    {
        private readonly ImageFormatType _format;

        public ImageFormatBasic(ImageFormatType format)
        {
            this._format = format;
        }

        #region IImageFormat

        public ImageFormatType FormatType => this._format;

        #endregion
    }
}
