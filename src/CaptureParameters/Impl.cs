/*
 * Wraps driver-side imaging property proxies behind the imaging property interfaces, with one
 * class for each kind of property. The abstract base keeps the proxy it is given. It also
 * translates the proxy's type code into the interface enum through a nested mapping table.
 * Subclasses read their values from the proxy on every getter call. Some use a typed proxy handed
 * to the constructor, and others pass the stored base proxy to static accessors on
 * IImagingPropertyProxy. Enum-valued properties send each proxy value through a private mapping
 * table back to the interface enum, so a new enum member needs a matching Add line before it can
 * be translated.
 */
using System.Linq;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Property;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
// ReSharper disable CheckNamespace
namespace CaptureParameters
{
	/// <summary>
	/// Implements both the interface-side property and the proxy-holder contract, so code that
	/// receives one of these objects can also reach the proxy underneath it.
	/// </summary>
	internal abstract class ImagingPropertyBase : IImagingProperty, IProxyObjectHolder<IImagingPropertyProxy>
	{
        protected ImagingPropertyBase( IImagingPropertyProxy proxy )
        {
            ProxyObject = proxy;
        }

        /// <summary>
        /// The setter is private, so the proxy passed to the constructor is the only one that
        /// subclasses and holders ever see.
        /// </summary>
        public IImagingPropertyProxy ProxyObject { get; private set; }

        /// <summary>
        /// Not cached: each read asks the proxy for its type code and translates it. For example, a
        /// proxy reporting IPT_Exposure yields ImagingPropertyType.Exposure.
        /// </summary>
        public virtual ImagingPropertyType ImagingPropertyType
		{
			get
			{
				return ImagingPropertyTypeMap.Map.MapValueToKey( ProxyObject.getImagingPropertyType() );
			}
		}

        /// <summary>
        /// Empty in the base, so property kinds whose getters read the proxy directly need no
        /// refresh step. The overriding subclasses in this namespace call this base version first
        /// and then refresh their own contract object.
        /// </summary>
        public virtual void UpdateFromProxy()
        {
            // overwrite this function to add additional logic required to update from the proxy
            // e.g. properties that need to be pulled first from the proxy before returning the data.
        }

        /// <summary>
        /// A one-to-one table between the interface enum and the proxy enum, filled with Add(key,
        /// value) pairs. MapValueToKey runs it in the proxy-to-interface direction. It is internal
        /// rather than private, unlike the per-property tables below, so it can be reached outside
        /// the base class.
        /// </summary>
        internal class ImagingPropertyTypeMap : TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>
        {
            /// <summary>
            /// Each line pairs one interface value with its proxy value. A proxy type code without
            /// a line here has no entry for MapValueToKey to find.
            /// </summary>
            protected override void Fill()
            {
                Add(ImagingPropertyType.SerialNumber, ImagingPropertyTypeProxy.IPT_SerialNumber);
                Add(ImagingPropertyType.CameraID, ImagingPropertyTypeProxy.IPT_CameraID);
                Add(ImagingPropertyType.Orientation, ImagingPropertyTypeProxy.IPT_Orientation);
                Add(ImagingPropertyType.CalibrationDate, ImagingPropertyTypeProxy.IPT_CalibrationDate);
                Add(ImagingPropertyType.Calibration, ImagingPropertyTypeProxy.IPT_Calibration);
                Add(ImagingPropertyType.Lens, ImagingPropertyTypeProxy.IPT_Lens);
                Add(ImagingPropertyType.JpegSettings, ImagingPropertyTypeProxy.IPT_JpegSettings);
                Add(ImagingPropertyType.Aperture, ImagingPropertyTypeProxy.IPT_Aperture);
                Add(ImagingPropertyType.Exposure, ImagingPropertyTypeProxy.IPT_Exposure);
                Add(ImagingPropertyType.Flip, ImagingPropertyTypeProxy.IPT_Flip);
                Add(ImagingPropertyType.WhiteBalance, ImagingPropertyTypeProxy.IPT_WhiteBalance);
                Add(ImagingPropertyType.ExposureCompensation, ImagingPropertyTypeProxy.IPT_ExposureCompensation);
                Add(ImagingPropertyType.Intrinsic, ImagingPropertyTypeProxy.IPT_Intrinsic);
                Add(ImagingPropertyType.Distortion, ImagingPropertyTypeProxy.IPT_Distortion);
                Add(ImagingPropertyType.IntrinsicImage, ImagingPropertyTypeProxy.IPT_IntrinsicImage);
                Add(ImagingPropertyType.CameraSpecs, ImagingPropertyTypeProxy.IPT_CameraSpecs);
                Add(ImagingPropertyType.CameraRelativeToTelescope, ImagingPropertyTypeProxy.IPT_CameraRelativeToTelescope);
                Add(ImagingPropertyType.TelescopeRelativeToInstrument, ImagingPropertyTypeProxy.IPT_TelescopeRelativeToInstrument);
                Add(ImagingPropertyType.EdmRelativeToTelescope, ImagingPropertyTypeProxy.IPT_EdmRelativeToTelescope);
                Add(ImagingPropertyType.SlopeDistance, ImagingPropertyTypeProxy.IPT_SlopeDistance);
                Add(ImagingPropertyType.DigitalZoomStep, ImagingPropertyTypeProxy.IPT_DigitalZoomStep);
                Add(ImagingPropertyType.OpticalZoomStep, ImagingPropertyTypeProxy.IPT_OpticalZoomStep);
                Add(ImagingPropertyType.VideoFrameMetaData, ImagingPropertyTypeProxy.IPT_VideoFrameMetadata);
            }
        }
	}

	internal class WhiteBalanceProperty : ImagingPropertyBase, IImagePropertyWhiteBalance
	{
        /// <summary>
        /// Keeps the typed white-balance proxy alongside the base's generic one, so the getter can
        /// call getWhiteBalanceType without any conversion step.
        /// </summary>
        private readonly IImagePropertyWhiteBalanceProxy _prop;
		public WhiteBalanceProperty( IImagePropertyWhiteBalanceProxy proxy )
			:base( proxy)
		{
            _prop = proxy;
		}
		public WhiteBalanceType WhiteBalanceType
		{
			get
			{
                // Read on each access. For example, WBT_Cloudy from the proxy comes back as
                // WhiteBalanceType.Cloudy.
                return WhiteBalanceTypeMap.Map.MapValueToKey(_prop.getWhiteBalanceType());
			}
		}

        private class WhiteBalanceTypeMap : TorvaDor.DriverCommon.MappingTable<WhiteBalanceTypeMap, WhiteBalanceType, WhiteBalanceTypeProxy>
        {
            protected override void Fill()
            {
                Add(WhiteBalanceType.Automatic, WhiteBalanceTypeProxy.WBT_Automatic);
                Add(WhiteBalanceType.Daylight, WhiteBalanceTypeProxy.WBT_Daylight);
                Add(WhiteBalanceType.Cloudy, WhiteBalanceTypeProxy.WBT_Cloudy);
                Add(WhiteBalanceType.LightBulb, WhiteBalanceTypeProxy.WBT_LightBulb);
                Add(WhiteBalanceType.Neon, WhiteBalanceTypeProxy.WBT_Neon);
            }
        }
	}

	internal class ImageFlipProperty : ImagingPropertyBase, IImagePropertyFlip
	{
        /// <summary>
        /// Unlike WhiteBalanceProperty, takes only the generic proxy and gets the flip-specific
        /// view through a static accessor each time FlipType is read.
        /// </summary>
        public ImageFlipProperty( IImagingPropertyProxy proxy )
			:base( proxy)
		{
		}
		public FlipType FlipType
		{
			get
			{
                return FlipTypeMap.Map.MapValueToKey( IImagingPropertyProxy.getImagePropertyFlip( ProxyObject ).getFlipType() );
			}
		}

        private class FlipTypeMap : TorvaDor.DriverCommon.MappingTable<FlipTypeMap, FlipType, FlipTypeProxy>
        {
            /// <summary>
            /// Only two flip states are mapped, HorizontalAndVertical and NotFlipped; the table has
            /// no single-axis entries.
            /// </summary>
            protected override void Fill()
            {
                Add(FlipType.HorizontalAndVertical, FlipTypeProxy.FT_HorizontalAndVertical);
                Add(FlipType.NotFlipped, FlipTypeProxy.FT_NotFlipped);
            }
        }
	}

	internal class DigitalZoomStepProperty : ImagingPropertyBase, IImagePropertyDigitalZoomStep
	{
        public DigitalZoomStepProperty( IImagingPropertyProxy proxy )
			:base( proxy)
		{
		}
		public int ZoomStep
		{
			get
			{
				// The zoom step comes back as the raw integer from the proxy, with no mapping or
				// range check here.
				return IImagingPropertyProxy.getImagePropertyDigitalZoomStep( ProxyObject ).getZoomStep();
			}
		}
	}

	internal class OpticalZoomStepProperty : ImagingPropertyBase, IImagePropertyOpticalZoomStep
	{
        public OpticalZoomStepProperty( IImagingPropertyProxy proxy )
			:base( proxy)
		{
		}
		public int ZoomStep
		{
			get
			{
				// Same pattern as the digital zoom class, but through the optical-zoom accessor.
				// The two classes share no code beyond the base.
				return IImagingPropertyProxy.getImagePropertyOpticalZoomStep( ProxyObject ).getZoomStep();
			}
		}
	}

	internal class JpegSettingsProperty : ImagingPropertyBase, IImagePropertyJpegSettings
	{
        private readonly IImagePropertyJpegSettingsProxy _prop;
        public JpegSettingsProperty( IImagePropertyJpegSettingsProxy proxy )
			:base( proxy)
		{
            _prop = proxy;
		}
		public double Quality
		{
			get
			{
				// Quality comes from the static JPEG-settings accessor applied to the stored base
				// proxy, not from the typed field set in the constructor.
				return IImagingPropertyProxy.getImagePropertyJpegSettings( ProxyObject ).getQuality();
			}
		}

	}

	internal class SlopeDistanceProperty : ImagingPropertyBase, IImagePropertySlopeDistance
	{
        /// <summary>
        /// The typed slope-distance proxy is only passed on to the base. The value is then read
        /// through the static accessor on each access.
        /// </summary>
        public SlopeDistanceProperty( IImagePropertySlopeDistanceProxy proxy )
			:base( proxy)
		{
		}
		public double SlopeDistance
		{
			get
			{
				return IImagingPropertyProxy.getImagePropertySlopeDistance( ProxyObject ).getSlopeDistance();
			}
		}
	}
}
