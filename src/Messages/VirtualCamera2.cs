/*
 * Models a virtual camera that offers both Automatic and RWC panorama resolutions and always
 * reports 8 MP. It turns off the base property loading and calibration refresh by overriding them
 * with empty bodies.
 */
using System.Collections.Generic;

using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Panorama;
using TorvaDor.Interfaces.Vision.Property;

using TorvaDor.DriverCommon.Interfaces.Vision.Property;

namespace Messages
{
    internal sealed class VirtualCamera2 : VideoCameraBase
    {
        public VirtualCamera2(VisionDriver driver, CameraInformation cameraInformation)
        : base(driver, cameraInformation, new PanoramaResolution[2]
        {
              PanoramaResolution.Automatic,
              PanoramaResolution.RWC
        })
        {
            // Only the orientation is added; unlike the other cameras, no serial number property
            // is set.
            PropertyList.Add(new CameraImagePropertyOrientation("Virtual"));
        }

        protected override IEnumerable<ICameraFeature> Features
        {
            get
            {
                // Base features are copied into a new list, so each read returns a fresh List
                // rather than the base sequence itself.
                List<ICameraFeature> list = new();
                list.AddRange(base.Features);
                return list;
            }
        }

        /// <summary>
        /// The empty body does not call the base, so the base property loading never runs for this
        /// camera.
        /// </summary>
        protected override void LoadProperties()
        {
        }

        /// <summary>
        /// Likewise empty, so a calibration refresh does nothing here.
        /// </summary>
        public override void RefreshCalibration()
        {
        }

        public override IEnumerable<Resolution> SupportedResolutions
        {
            get
            {
                yield return Resolution.EightMP3296x2472;
            }
        }
    }
}
