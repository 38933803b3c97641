/*
 * Extends the panorama camera with a video stream feature. Frames and stop requests are handed
 * straight to the CameraVideoStream created in the constructor, which receives this camera.
 */
namespace Messages
{
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor;
    using TorvaDor.Interfaces.Vision.Camera;
    using TorvaDor.Interfaces.Vision.Image;
    using TorvaDor.Interfaces.Vision.Panorama;

    internal abstract class VideoCameraBase : PanoramaCameraBase
    {
        private readonly CameraVideoStream videoStream;

        protected VideoCameraBase(VisionDriver driver, CameraInformation cameraInformation, IEnumerable<PanoramaResolution> resolutions) : base(driver, cameraInformation, resolutions)
        {
            // This runs after the panorama base constructor, so the panorama setup is complete
            // before the video stream is created.
            this.videoStream = new CameraVideoStream(driver, this);
        }

        internal void ProcessFrame(byte[] frame, DocumentRecord record, WhiteBalanceType whiteBalance)
        {
            this.videoStream.ProcessFrame(frame, record, whiteBalance);
        }

        internal void StopVideo()
        {
            this.videoStream.StopVideo();
        }

        /// <summary>
        /// The video stream is appended last, after the base features and any panorama capture.
        /// </summary>
        protected override IEnumerable<ICameraFeature> Features
        {
            get
            {
                List<ICameraFeature> list = base.Features.ToList<ICameraFeature>();
                list.Add(this.videoStream);
                return list;
            }
        }
    }
}
