/*
 * Adds image dimensions to a property capture and reports the capture type as Image; subclasses
 * supply the pixel data stream and its format, while the base class keeps the imaging properties
 * and timestamp.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Image
{
	using TorvaDor.Interfaces.Vision.Image;
	using TorvaDor.Interfaces.Vision.Property;
	using System.Collections.Generic;
	using System.IO;

	public abstract class ImageCaptureBase : ImagePropertyCaptureBase, IImageCapture
    {
        protected ImageCaptureBase(int width, int height, IEnumerable<IImagingProperty> cameraProperties)
            : base(cameraProperties)
        {
            this.Height = height;
            this.Width = width;
        }

        #region IImageCapture

        public abstract Stream Stream { get; }

        public int Width { get; private set; }
        public int Height { get; private set; }

        public abstract ImageFormatType Format { get; }

        public override CaptureType CaptureType => CaptureType.Image;

        #endregion
    }
}
