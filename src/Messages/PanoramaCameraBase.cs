/*
 * Adds an optional panorama capture feature to an imaging camera. Panorama is enabled only when
 * the device reports support and at least one resolution is given. When it is disabled,
 * panoramaCapture stays null and every handler does nothing. Errors always reach an existing
 * capture, while status and image updates are forwarded only while its State equals 1.
 */
namespace Messages
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using TorvaDor;
    using TorvaDor.Interfaces.Vision.Camera;
    using TorvaDor.Interfaces.Vision.Image;
    using TorvaDor.Interfaces.Vision.Panorama;

    internal abstract class PanoramaCameraBase : ImagingCameraBase
    {
        private readonly PanoramaCapture panoramaCapture;
        private readonly bool supportsPanorama;

        protected PanoramaCameraBase(VisionDriver driver, CameraInformation cameraInformation, IEnumerable<PanoramaResolution> resolutions) : base(driver, cameraInformation)
        {
            PanoramaResolution[] resolutionArray = resolutions as PanoramaResolution[];
            // The && short-circuits, so the resolution array is only examined when the device
            // reports panorama support.
            this.supportsPanorama = driver.Device.SupportsPanorama() && resolutionArray.Any<PanoramaResolution>();
            if (this.supportsPanorama)
            {
                this.panoramaCapture = new PanoramaCapture(driver, this, resolutionArray);
            }
        }

        internal void HandleError(SsiException error)
        {
            if (this.panoramaCapture != null)
            {
                this.panoramaCapture.OnPanoramaFailed(error);
            }
        }

        internal void ForwardFrame(PanoramaUpdateMessage message)
        {
            // Messages are dropped unless a capture exists and its State equals 1.
            if ((this.panoramaCapture != null) && (this.panoramaCapture.State == (PanoramaState)1))
            {
                this.panoramaCapture.OnStatusUpdate(message);
            }
        }

        internal void SavePanoramaFrame(PanoramaUpdateMessage message, Stream imageStream)
        {
            if ((this.panoramaCapture != null) && (this.panoramaCapture.State == (PanoramaState)1))
            {
                // The camera's current Properties are passed along with the frame stream and its
                // message.
                this.panoramaCapture.OnImageUpdate(imageStream, this.Properties, message);
            }
        }

        /// <summary>
        /// Builds a fresh list from the base features and appends the panorama capture only when it
        /// was created.
        /// </summary>
        protected override IEnumerable<ICameraFeature> Features
        {
            get
            {
                List<ICameraFeature> list = base.Features.ToList<ICameraFeature>();
                if (this.supportsPanorama)
                {
                    list.Add(this.panoramaCapture);
                }
                return list;
            }
        }
    }
}
