/*
 * Builds a concrete camera from the video and panorama bases using the fixed resolutions 0, 1 and
 * 2, and marks itself with the orientation "Virtual". When the device supports camera info 1, it
 * exposes the focus feature taken from the given panorama driver. It reports a single still
 * resolution chosen by the device's camera type. Property loading and calibration refresh do
 * nothing.
 */
namespace Messages
{
    using System.Collections.Generic;
    using TorvaDor;
    using TorvaDor.DriverCommon.Interfaces.Vision.Property;
    using TorvaDor.Interfaces.Vision.Camera;
    using TorvaDor.Interfaces.Vision.Image;
    using TorvaDor.Interfaces.Vision.Panorama;
    using TorvaDor.Interfaces.Vision.Property;

    internal sealed class VirtualCamera : VideoCameraBase
    {
        private readonly PanoramaCameraDriver cameraDriver;

        /// <summary>
        /// The resolutions are passed as an array because the panorama base reads them through an
        /// as-cast to PanoramaResolution[]. default(PanoramaResolution) is the enum value 0.
        /// </summary>
        public VirtualCamera(VisionDriver driver, CameraInformation cameraInformation, PanoramaCameraDriver panoramaDriver) : base(driver, cameraInformation, new PanoramaResolution[] { default(PanoramaResolution), (PanoramaResolution)1, (PanoramaResolution)2 })
        {
            this.cameraDriver = panoramaDriver;
            this.PropertyList.Add(new CameraImagePropertyOrientation("Virtual"));
        }

        protected override IEnumerable<ICameraFeature> Features
        {
            get
            {
                List<ICameraFeature> list = new List<ICameraFeature>();
                list.AddRange(base.Features);
                // The focus feature is added exactly as GetFeature returns it, and only when the
                // device reports support for camera info value 1.
                if (this.Session.Device.SupportsCameraInfo((CameraInformation)1))
                {
                    list.Add(this.cameraDriver.GetFeature<ICameraFeatureFocus>(CameraFeatureType.Focus));
                }
                return list;
            }
        }

        /// <summary>
        /// Nothing is loaded here, so the properties are only those set through the constructor.
        /// </summary>
        protected override void LoadProperties()
        {
        }

        public override void RefreshCalibration()
        {
        }

        /// <summary>
        /// The iterator yields exactly one resolution and checks the device again on every
        /// enumeration: eight-megapixel cameras give 3296x2472, and all others give 2592x1944.
        /// </summary>
        public override IEnumerable<Resolution> SupportedResolutions
        {
            get
            {
                if (this.Session.Device.HasEightMegapixelCameras())
                {
                    yield return Resolution.EightMP3296x2472;
                }
                else
                {
                    yield return Resolution.FiveMP2592x1944;
                }
            }
        }
    }
}
