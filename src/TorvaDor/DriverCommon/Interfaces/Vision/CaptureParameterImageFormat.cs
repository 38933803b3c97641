/*
 * Holds the image format used for capture, along with the supported format types and the default
 * JPEG quality it was built with. The constructor builds the starting format from the first
 * supported type through CreateImageFormat, which callers can also use as a factory for other
 * types. IsSupported only checks whether a type is in the stored list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterImageFormat : ICaptureParameterImageFormat
    {
        #region Fields

        private readonly double _defaultQuality;
        private readonly IEnumerable<ImageFormatType> _supportedFormats;
        private IImageFormat _imageFormat;

        #endregion

        #region Constructor

        public CaptureParameterImageFormat(IEnumerable<ImageFormatType> supportedFormats, double defaultQuality)
        {
            _supportedFormats = supportedFormats;
            _defaultQuality = defaultQuality;
            // First throws InvalidOperationException on an empty list, and CreateImageFormat
            // throws ArgumentException if the first type is not Basic, Bmp or Jpeg.
            ImageFormat = CreateImageFormat(_supportedFormats.First());
        }

        #endregion

        #region Public functions

        public IEnumerable<ImageFormatType> ListSupportedImageFormatTypes()
        {
            return _supportedFormats;
        }

        public bool IsSupported(ImageFormatType imageFormatType)
        {
            return ListSupportedImageFormatTypes().Contains(imageFormatType);
        }

        /// <summary>
        /// Maps a type to a format object without consulting the supported list: Basic and Bmp both
        /// give ImageFormatBasic that keeps the type, and Jpeg gets the quality stored at
        /// construction.
        /// </summary>
        public IImageFormat CreateImageFormat(ImageFormatType type)
        {
            if (type == ImageFormatType.Basic || type == ImageFormatType.Bmp)
            {
                return new ImageFormatBasic(type);
            }
            if (type == ImageFormatType.Jpeg)
            {
                return new ImageFormatJpeg(_defaultQuality);
            }
            throw new ArgumentException("Unsupported Image format type.", "type");
        }

        #endregion

        #region Properties

        public IImageFormat ImageFormat
        {
            get { return _imageFormat; }
            set { _imageFormat = value; }
        }

        public CaptureParameterType Type { get { return CaptureParameterType.ImageFormat; } }
        #endregion
    }
}
