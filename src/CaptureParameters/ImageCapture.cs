/*
 * Wraps a native image capture proxy behind the managed IImageCapture interface and turns each
 * property read into a call on the proxy. The proxy is stored once by the constructor. Every
 * accessor re-derives the image-capture view from it and converts native enums through nested
 * mapping tables. A property lookup goes through the shared imaging property map and then a
 * type-by-type chain that builds the matching managed wrapper. Nothing is cached, so each value
 * reflects the proxy at the moment it is read.
 */
using System;
using System.IO;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Property;

namespace CaptureParameters
{
    /// <summary>
    /// Base wrapper class for providing access to the native IImageCapture interface.
    /// </summary>
    internal class ImageCapture : IImageCapture, IProxyObjectHolder<ICaptureProxy>
    {
        /// <summary>
        /// This is the wrapper's only state: either constructor sets it through ProxyObject, and
        /// every accessor reads it.
        /// </summary>
        private ICaptureProxy m_pImpl;

        /// <summary>
        /// Stores the image-specific proxy as the general capture proxy, and ImageCaptureProxy
        /// later gets the image view back from it.
        /// </summary>
        public ImageCapture(IImageCaptureProxy imageCaptureProxy)
        {
            ProxyObject = imageCaptureProxy;
        }

        public ImageCapture(ICaptureProxy captureProxy)
        {
            ProxyObject = captureProxy;
        }

        /// <summary>
        /// Computed on every access by asking the static getIImageCapture helper for the image view
        /// of the stored proxy, so no second reference is held.
        /// </summary>
        private IImageCaptureProxy ImageCaptureProxy =>
            IImageCaptureProxy.getIImageCapture(ProxyObject);

        /// <summary>
        /// Maps between CaptureType and its proxy value; only CaptureType.Image is registered, so
        /// any other proxy value has no entry.
        /// </summary>
        public class CaptureTypeMap : TorvaDor.DriverCommon.MappingTable<CaptureTypeMap, CaptureType, CaptureTypeProxy>
        {
            protected override void Fill()
            {
                Add(CaptureType.Image, CaptureTypeProxy.CT_Image);
            }
        }

        /// <summary>
        /// Registers the same six format pairs as ImageFormatWrapper.ImageFormatMap; Format
        /// translates native values back through this table.
        /// </summary>
        private class CaptureFormatMap : TorvaDor.DriverCommon.MappingTable<CaptureFormatMap, ImageFormatType, ImageFormatTypeProxy>
        {
            protected override void Fill()
            {
                Add(ImageFormatType.IT_JPEG, ImageFormatTypeProxy.IFT_Jpeg);
                Add(ImageFormatType.IT_BMP, ImageFormatTypeProxy.IFT_Bmp);
                Add(ImageFormatType.IT_RawRgbaPixels32NoHeader, ImageFormatTypeProxy.IFT_RgbaPixels32NoHeader);
                Add(ImageFormatType.IT_RGB_Tiff, ImageFormatTypeProxy.IFT_RGB_Tiff);
                Add(ImageFormatType.IT_Raw, ImageFormatTypeProxy.IFT_Raw);
                Add(ImageFormatType.IT_H264, ImageFormatTypeProxy.IFT_H264);
            }
        }

        /// <summary>
        /// Reads the type from the stored capture proxy itself rather than through the image view.
        /// </summary>
        public CaptureType CaptureType =>
            CaptureTypeMap.Map.MapValueToKey(m_pImpl.getCaptureType());

        public long TimeStamp => ImageCaptureProxy.getTimeStamp();

        /// <summary>
        /// Because &amp;&amp; short-circuits, the native hasProperty query runs only when the
        /// property type has an entry in the map, and unmapped types report false without touching
        /// the proxy.
        /// </summary>
        public bool HasProperty(ImagingPropertyType imagingPropertyType)
            => ImagingPropertyBase.ImagingPropertyTypeMap.Map.HasValueForKey(imagingPropertyType)
            && ImageCaptureProxy.hasProperty(ImagingPropertyBase.ImagingPropertyTypeMap.Map.MapKeyToValue(imagingPropertyType));

        public bool HasProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> imagingPropertyType) where TImagingProperty: IImagingProperty
            => HasProperty((ImagingPropertyType)imagingPropertyType);

        /// <summary>
        /// Unlike HasProperty, this translates the type without first checking that the map holds
        /// it. A null from the native getter returns null. Otherwise the if chain picks the one
        /// branch for the requested type and casts the native property to its specific proxy view
        /// before wrapping it. Types without a branch also return null, so null alone does not show
        /// whether the property was absent or had no branch.
        /// </summary>
        public IImagingProperty GetProperty(ImagingPropertyType imagingPropertyType)
        {
            IImagingPropertyProxy imagingProperty =
                ImageCaptureProxy.getProperty(ImagingPropertyBase.ImagingPropertyTypeMap.Map.MapKeyToValue(imagingPropertyType));
            if (null == imagingProperty)
            {
                return null;
            }

            if (imagingPropertyType == ImagingPropertyType.CameraSpecs)
                return new CameraSpecsProperty(
                    IImagingPropertyProxy.getImagePropertyCameraSpecs(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.Intrinsic)
                return new IntrinsicCameraProperty(IImagingPropertyProxy.getImagePropertyIntrinsic(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.IntrinsicImage)
                return new IntrinsicImageProperty(IImagingPropertyProxy.getImagePropertyIntrinsicImage(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.Distortion)
                return new DistortionProperty(IImagingPropertyProxy.getImagePropertyIntrinsicDistortion(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.CameraRelativeToTelescope)
                return new
                    CameraRelativeToTelescopeProperty(IImagingPropertyProxy
                        .getImagePropertyExtrinsicCameraRelativeToTelescope(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.TelescopeRelativeToInstrument)
                return new
                    TelescopeRelativeToInstrumentProperty(IImagingPropertyProxy
                        .getImagePropertyExtrinsicTelescopeRelativeToInstrument(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.WhiteBalance)
                return new WhiteBalanceProperty(IImagingPropertyProxy.getImagePropertyWhiteBalance(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.Flip)
                return new ImageFlipProperty(IImagingPropertyProxy.getImagePropertyFlip(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.DigitalZoomStep)
                return new DigitalZoomStepProperty(IImagingPropertyProxy.getImagePropertyDigitalZoomStep(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.OpticalZoomStep)
                return new OpticalZoomStepProperty(IImagingPropertyProxy.getImagePropertyOpticalZoomStep(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.CameraID)
                return new CameraIdProperty(IImagingPropertyProxy.getCameraImagePropertyCameraId(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.Orientation)
                return new CameraOrientationProperty(
                    IImagingPropertyProxy.getCameraImagePropertyOrientation(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.EdmRelativeToTelescope)
                return new
                    EdmRelativeToTelescopeProperty(IImagingPropertyProxy
                        .getImagePropertyExtrinsicEdmRelativeToTelescope(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.SlopeDistance)
                return new SlopeDistanceProperty(
                    IImagingPropertyProxy.getImagePropertySlopeDistance(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.JpegSettings)
                return new JpegSettingsProperty(
                    IImagingPropertyProxy.getImagePropertyJpegSettings(imagingProperty));
            if (imagingPropertyType == ImagingPropertyType.VideoFrameMetaData)
                return new VideoFrameMetaDataProperty(
                    IImagingPropertyProxy.getVideoFrameMetaData(imagingProperty));
            return null;
        }

        /// <summary>
        /// This is a direct cast: null passes through as null, but a wrapper of another type raises
        /// InvalidCastException.
        /// </summary>
        public TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> imagingPropertyType) where TImagingProperty: class, IImagingProperty
            => (TImagingProperty)GetProperty((ImagingPropertyType)imagingPropertyType);

        /// <summary>
        /// Each read copies the whole image from the proxy into a fresh array. For a reported
        /// length of 1024, getStream must report exactly 1024 bytes written. A non-positive length
        /// or a mismatched count throws InvalidOperationException; otherwise the caller gets a
        /// MemoryStream over the buffer, positioned at zero.
        /// </summary>
        public Stream Stream
        {
            get
            {
                int len = ImageCaptureProxy.getStreamLength();
                if (len <= 0)
                {
                    throw new System.InvalidOperationException();
                }

                byte[] buffer = new byte[len];
                if (len != ImageCaptureProxy.getStream(buffer))
                {
                    throw new System.InvalidOperationException();
                }
                return new MemoryStream(buffer);
            }
        }

        public int Width => (int)ImageCaptureProxy.getWidth();

        public int Height => (int)ImageCaptureProxy.getHeight();

        /// <summary>
        /// Translates the native format back through CaptureFormatMap, which covers six format
        /// pairs.
        /// </summary>
        public ImageFormatType Format
        {
            get => CaptureFormatMap.Map.MapValueToKey(ImageCaptureProxy.getFormat());
        }
        public ICaptureProxy ProxyObject { get => m_pImpl; private set => m_pImpl = value; }

        /// <summary>
        /// Left empty because no managed copy of proxy data is kept; every member reads the proxy
        /// when it is accessed.
        /// </summary>
        public void UpdateFromProxy()
        {
        }
    }
}
