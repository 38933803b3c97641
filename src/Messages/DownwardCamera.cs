/*
 * Defines a downward-facing camera on top of VideoCameraBase. It passes an empty panorama
 * resolution list to the base, tags its images with serial and orientation properties, and reports
 * one fixed VGA resolution.
 */
using System;
using System.Collections.Generic;

using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Panorama;
using TorvaDor.Interfaces.Vision.Property;

using TorvaDor.DriverCommon.Interfaces.Vision.Property;

namespace Messages
{
    internal sealed class DownwardCamera : VideoCameraBase
    {
        public DownwardCamera(VisionDriver driver, CameraInformation cameraInformation)
        : base(driver, cameraInformation, Array.Empty<PanoramaResolution>())
        {
            // The serial property takes Session.Device.Description, read once at construction, so
            // later changes to it are not picked up.
            PropertyList.Add(new CameraImagePropertySerialNumber(Session.Device.Description));
            PropertyList.Add(new CameraImagePropertyOrientation("Downward"));
        }

        public override IEnumerable<Resolution> SupportedResolutions
        {
            get
            {
                // The only resolution offered, whatever the hardware reports.
                yield return Resolution.VGA640x480;
            }
        }
    }
}
