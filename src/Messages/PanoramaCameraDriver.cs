/*
 * Extends the base video camera with a focus feature, fixed serial-number and orientation
 * properties, and one supported resolution picked by the device's eight-megapixel check.
 * RefreshCalibration reads the auto-focus calibration from the device and ignores an SsiException,
 * so the other properties still fill in. It then replaces every earlier calibration entry in
 * PropertyList with a single new one before calling the base refresh.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.DriverCommon.Interfaces.Vision.Property;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Focus;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Panorama;
using TorvaDor.Interfaces.Vision.Property;

namespace Messages
{
    internal sealed class PanoramaCameraDriver : VideoCameraBase
    {
        private readonly FocusFeature _CameraFocus;

        /// <summary>
        /// The base receives a one-element array holding only PanoramaResolution.MidVGA.
        /// </summary>
        public PanoramaCameraDriver(VisionDriver device, CameraInformation camInfo)
            : base(device, camInfo, new PanoramaResolution[] { PanoramaResolution.MidVGA })
        {
            _CameraFocus = new FocusFeature(device, this);
            // The serial number is read once from the device summary here and is not re-read
            // anywhere in this class.
            PropertyList.Add(new CameraImagePropertySerialNumber(Session.Device.GetSummary()));
            PropertyList.Add(new CameraImagePropertyOrientation("Centrical"));
        }

        protected override IEnumerable<ICameraFeature> Features
        {
            get
            {
                // Each get copies the base features into a new list, so adding focus never changes
                // the base sequence.
                List<ICameraFeature> featureList = base.Features.ToList();
                featureList.Add(_CameraFocus);
                return featureList;
            }
        }

        public override IEnumerable<Resolution> SupportedResolutions
        {
            get
            {
                // Being an iterator, the device check runs again on each enumeration, and it
                // yields exactly one resolution.
                if (Session.Device.HasEightMegapixelCameras())
                    yield return Resolution.EightMP3296x2472;
                else
                    yield return Resolution.FiveMP2592x1944;
            }
        }

        public void ResetFocus()
        {
            _CameraFocus.SetFocusState(default(FocusState));
        }


        public override void RefreshCalibration()
        {
            // If the device throws SsiException these zeros survive, so a (0, 0) calibration
            // property is still added.
            double xAxis = 0, yAxis = 0;
            try
            {
                Session.Device.GetAutoFocusCalibration(out xAxis, out yAxis);                
            }
            catch (SsiException)
            {
                // some devices may throw an exception, do nothing to allow general properties to be populated.
            }

            // Iterating a ToList snapshot lets entries be removed from PropertyList mid-loop, and
            // every matching entry is removed, so duplicates cannot pile up across refreshes.
            foreach (var visionProperty in PropertyList.ToList())
            {
                if (visionProperty.ImagingPropertyType == ImagingPropertyType.AutoFocusCalibration)
                    PropertyList.Remove(visionProperty);
            }
            PropertyList.Add(new CameraImagePropertyAutoFocusCalibration(xAxis, yAxis));
            base.RefreshCalibration();
        }     
    }
}
