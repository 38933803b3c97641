/*
 * Exposes the image-format capture setting by delegating to the image-format view of the wrapped
 * capture parameter proxy. It converts ImageFormatType values through ImageFormatWrapper's mapping
 * table. Proxy format objects are wrapped as JpegImageFormat or PlainImageFormat according to
 * their reported type. The current format is cached after its first read or write, and that cache
 * is the only state kept here besides the proxy.
 */
using System;
using System.Collections.Generic;

using TorvaDor.DriverProxy.Common.Bridge;

using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;

using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.DriverCommon;

namespace CaptureParameters
{
	internal class ImageFormatCaptureParameter :		ICaptureParameterImageFormat, IPanoramicCaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
	{
		public CaptureParameterType Type
		{
			get { return CaptureParameterType.ImageFormat; }
		}

		public ImageFormatCaptureParameter(ICaptureParameterProxy capParameter)
		{
			this.ProxyObject = capParameter;
		}

		public IEnumerable<ImageFormatType> ListSupportedImageFormatTypes()
		{
			// The proxy list is requested on the first MoveNext, not when this method is called.
			using (var formatTypes = imageFormatParameter.listSupportedImageFormatTypes().GetEnumerator()) {
				while (formatTypes.MoveNext()) {
					yield return ImageFormatWrapper.ImageFormatMap.Map.MapValueToKey(formatTypes.Current);
				}
			}
		}

		/// <summary>
		/// Obtained from the proxy on each access rather than stored.
		/// </summary>
		private ICaptureParameterImageFormatProxy imageFormatParameter { get { return ICaptureParameterProxy.getCaptureParameterImageFormat(ProxyObject); } }

		public bool IsSupported(ImageFormatType format)
		{
			return this.imageFormatParameter.isSupported(ImageFormatWrapper.ImageFormatMap.Map.MapKeyToValue(format));
		}

		public IImageFormat CreateImageFormat(ImageFormatType type)
		{
			// The private overload returns null for any proxy type other than Jpeg or Bmp, and
			// that null becomes an ArgumentException here.
			var imageFormat = this.CreateImageFormat(this.imageFormatParameter.createImageFormat(ImageFormatWrapper.ImageFormatMap.Map.MapKeyToValue(type)));

			if (imageFormat == null)
				throw new ArgumentException("Unsupported Image format type.", "type");

			return imageFormat;
		}

		private IImageFormat CreateImageFormat(IImageFormatProxy fmt)
		{
			ImageFormatTypeProxy type = fmt.getFormatType();

			switch (type) {
				case (ImageFormatTypeProxy.IFT_Jpeg):
					return new JpegImageFormat(fmt);
				case (ImageFormatTypeProxy.IFT_Bmp):
                    return new PlainImageFormat(fmt);
			}

			return null;
		}

		private IImageFormat imageFormat = null;
		public IImageFormat ImageFormat
		{
			get {
				// On first read, the proxy's current format is used, or else a clone of its
				// default. That format is then written back, so the proxy and the cache refer to
				// the same format.
				if (imageFormat == null) {
					IImageFormatProxy fmt = imageFormatParameter.getImageFormat();
					if (fmt == null) {
						fmt = imageFormatParameter.getDefaultImageFormat().clone();
					}
					this.imageFormat = CreateImageFormat(fmt);
					this.imageFormatParameter.setImageFormat(fmt);
				}
				return imageFormat;
			}
			set {
				ImageFormatWrapper format = null;
				// A value reporting Jpeg that is not a JpegImageFormat gets null from the cast and
				// is rejected, as is a null value.
				if (value != null) {
					ImageFormatType type = value.FormatType;

					if (type == ImageFormatType.Jpeg)
						format = value as JpegImageFormat;
					else if (type == ImageFormatType.Bmp)
						format = value as PlainImageFormat;
				}

				if (format == null) throw new ArgumentException("Unknown ImageFormat subclass");
				
				this.imageFormat = value;
				this.imageFormatParameter.setImageFormat(format.ProxyObject);
			}
		}

		#region IProxyObjectHolder<ICaptureParameterProxy> Members

		public ICaptureParameterProxy ProxyObject { get; private set; }

		public void UpdateFromProxy()
		{
			// no values that get updated.
		}

		#endregion
	}
}
