/*
 * Describes the secondary excentrical camera. It gives VideoCameraBase only the Automatic panorama
 * resolution and tags its images with a serial and an orientation. It reports one capture
 * resolution, chosen from the device's megapixel capability.
 */
using System.Collections.Generic;

using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Panorama;
using TorvaDor.Interfaces.Vision.Property;

using TorvaDor.DriverCommon.Interfaces.Vision.Property;

namespace Messages
{
    internal sealed class ExcentricalSecondaryCamera : VideoCameraBase
    {
        public ExcentricalSecondaryCamera(VisionDriver driver, CameraInformation cameraInformation)
        : base(driver, cameraInformation, new PanoramaResolution[1] { PanoramaResolution.Automatic })
        {
            // Takes its serial from Session.Device.FirmwareVersion, not the primary camera's Session.Device.CameraName.
            PropertyList.Add(new CameraImagePropertySerialNumber(Session.Device.FirmwareVersion));
            // Uses the same orientation text as ExcentricalCamera, so the orientation property
            // alone does not tell the two cameras apart.
            PropertyList.Add(new CameraImagePropertyOrientation("Excentrical"));
        }

        public override IEnumerable<Resolution> SupportedResolutions
        {
            get
            {
                // Checked on every enumeration, never cached. Eight-megapixel hardware yields
                // 3296x2472; anything else yields 2592x1944.
                if (Session.Device.HasEightMegapixelCameras())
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
