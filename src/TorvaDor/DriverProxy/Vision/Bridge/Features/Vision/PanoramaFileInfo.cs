/*
 * Exposes a panorama record from an instrument file list, reading every value from the native file
 * proxy at the moment it is asked for rather than caching it. Each member goes through
 * PanoramaProxy, which re-casts the base file proxy to its panorama form on every access.
 * Thumbnail copies one image into a managed buffer in two native calls, first its size and then
 * its bytes. PanoramaParameter turns the native parameter list into typed capture parameter
 * objects, matching each element's type tag to one wrapper class.
 */
namespace TorvaDor.DriverProxy.Vision.Bridge.Features.Vision
{
	using System.Collections.Generic;
	using CaptureParameters;
	using TorvaDor.DriverProxy.Common.Wrapper;
	using TorvaDor.DriverProxy.Vision.Wrapper;
	using TorvaDor.Interfaces.Vision;
	using TorvaDor.Interfaces.Vision.CaptureParameter;
    using TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles;
    using System.IO;

    public class PanoramaFileInfo : TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles.FileInfo, IPanoramaFileInfo
    {
        /// <summary>
        /// Evaluated on every access, so each property call below performs a fresh conversion of
        /// base.Proxy followed by a native call.
        /// </summary>
        internal IPanoramaFileInfoProxy PanoramaProxy
        {
            get { return IPanoramaFileInfoProxy.getAsPanoramaFileInfo(base.Proxy); }
        }

        public PanoramaFileInfo(IFileInfoProxy proxy, FileListContainerProxy containerProxy)
            : base(proxy, containerProxy)
        {
        }

        public int PanoramaId
        {
            get { return this.PanoramaProxy.GetPanoramaId(); }
        }

        public int CorrespondingScanId
        {
            get { return this.PanoramaProxy.GetCorrespondingScanId(); }
        }

        public int NumberOfCaptures
        {
            get { return this.PanoramaProxy.GetNumberOfCaptures(); }
        }

		/// <summary>
		/// The thumbnail is read in two steps: the native side first reports its byte size, then
		/// fills a buffer of exactly that size.
		/// </summary>
		public Stream Thumbnail(int id)
		{
			var size = PanoramaProxy.GetThumbnailSize(id);
			var pic = new byte[size];

			// A stream is returned only when the fill reports at least size bytes, so a short read
			// yields null; for example, size 5000 with a reported 4096 returns null. A reported
			// size of 0 gives an empty stream.
			if (PanoramaProxy.GetThumbnail(pic, id) >= size)
			{
				return new MemoryStream(pic);
			}

			return null;
		}

		/// <summary>
		/// This is an iterator, so the native parameter list is fetched only when enumeration
		/// starts and is fetched again on each new enumeration.
		/// </summary>
		public IEnumerable<ICaptureParameter> PanoramaParameter
		{
			get
			{
				var vec = PanoramaProxy.GetPanoramaParameter();
				foreach (var item in vec)
				{
					switch (item.getType())
					{
						case CaptureParameterTypeProxy.WHITE_BALANCE_TYPE:
							yield return new WhiteBalanceCaptureParameter(item);
							break;

						case CaptureParameterTypeProxy.BRIGHTNESS_TYPE:
							yield return new BrightnessCaptureParameter(item);
							break;

						case CaptureParameterTypeProxy.SHARPNESS_TYPE:
							yield return new SharpnessCaptureParameter(item);
							break;

						case CaptureParameterTypeProxy.DIGITAL_ZOOM_TYPE:
							yield return new DigitalZoomCaptureParameter(item);
							break;

						case CaptureParameterTypeProxy.OPTICAL_ZOOM_TYPE:
							yield return new OpticalZoomParameter(item);
							break;

						case CaptureParameterTypeProxy.IMAGE_FORMAT_TYPE:
							yield return new ImageFormatCaptureParameter(item);
							break;

						case CaptureParameterTypeProxy.FRAME_TYPE:
							yield return new FrameCaptureParameter(item);
							break;

						case CaptureParameterTypeProxy.IMAGE_RESOLUTION_TYPE:
							yield return new ImageResolutionParameter(item);
							break;

						case CaptureParameterTypeProxy.VIDEO_RESOLUTION_TYPE:
							yield return new VideoResolutionParameter(item);
							break;

						case CaptureParameterTypeProxy.FRAME_RATE_TYPE:
							yield return new FrameRateCaptureParameter(item);
							break;

						case CaptureParameterTypeProxy.VIDEO_QUALITY_TYPE:
							yield return new VideoQualityCaptureParameter(item);
							break;

						case CaptureParameterTypeProxy.PANORAMA_OVERLAP_TYPE:
							yield return new PanoramaOverlapParameter(item);
							break;

						case CaptureParameterTypeProxy.DYNAMIC_RANGE_TYPE:
							yield return new DynamicRangeParameter(item);
							break;

						case CaptureParameterTypeProxy.BRIGHTNESS_REFERENCE_WINDOW_TYPE:
							yield return new BrightnessReferenceWindowParameter(item);
							break;

						case CaptureParameterTypeProxy.PANORAMA_TYPE:
							yield return new PanoramaCaptureParameter(item);
							break;

						case CaptureParameterTypeProxy.PANORAMA_EXPOSURE_MODE_TYPE:
							yield return new PanoramaExposureModeParameter(item);
							break;

						// An unrecognised type tag ends the enumeration at that element, so
						// callers may already have received the parameters that came before it.
						default:
							throw new System.NotSupportedException();
					}
				}
			}
		}

    }
}
