using System.Collections.Generic;

using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Panorama;
using TorvaDor.Interfaces.Vision.Property;

using TorvaDor.DriverCommon.Interfaces.Vision.Property;

namespace Messages
{
    internal sealed class ExcentricalCamera : VideoCameraBase
    {
        /// <summary>
        /// Allows only the RWC panorama mode.
        /// </summary>
        public ExcentricalCamera(VisionDriver driver, CameraInformation cameraInformation)
    : base(driver, cameraInformation, new PanoramaResolution[1] { PanoramaResolution.RWC })
        {
            // The serial number is read once here, so a later change in Session.Device.CameraName is not
            // reflected.
            PropertyList.Add(new CameraImagePropertySerialNumber(Session.Device.CameraName));
            PropertyList.Add(new CameraImagePropertyOrientation("Excentrical"));
        }

        public override IEnumerable<Resolution> SupportedResolutions
        {
            get
            {
                // Session.Device.HasEightMegapixelCameras() is checked on each enumeration, so the result follows the current
                // hardware state: true gives 8 MP, false gives 5 MP.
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
