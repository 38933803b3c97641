/*
 * Provides named keys for imaging properties, each typed by the IImagingProperty interface it
 * identifies. The non-generic base holds every key as a static field whose value is an instance of
 * the generic subclass, so callers can pass keys as ImagingPropertyType and still keep the
 * property interface in the type argument. The generic constraint makes the compiler check that
 * every listed interface, including IVideoFrameMetaData, derives from IImagingProperty. A key's
 * name is used only by ToString; Equals is not overridden, so keys are compared by reference, and
 * two keys with the same type argument are still distinct.
 */
using TorvaDor.Core;


namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Has an implicit public parameterless constructor and no name, so ToString on a plain
    /// instance returns the type name.
    /// </summary>
    public class ImagingPropertyType
    {
        public static readonly ImagingPropertyType<ICameraImagePropertySerialNumber> SerialNumber = new ImagingPropertyType<ICameraImagePropertySerialNumber>("SerialNumber");
        public static readonly ImagingPropertyType<ICameraImagePropertyCameraId> CameraID = new ImagingPropertyType<ICameraImagePropertyCameraId>("CameraID");
        public static readonly ImagingPropertyType<ICameraImagePropertyOrientation> Orientation = new ImagingPropertyType<ICameraImagePropertyOrientation>("Orientation");
        /// <summary>
        /// The display name here is "Calibration date" with a lowercase d and a space, unlike the
        /// field name.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCalibrationDate> CalibrationDate = new ImagingPropertyType<ICameraImagePropertyCalibrationDate>("Calibration date");
        public static readonly ImagingPropertyType<ICameraImagePropertyCalibration> Calibration = new ImagingPropertyType<ICameraImagePropertyCalibration>("Calibration");
        public static readonly ImagingPropertyType<ICameraImagePropertyAutoFocusCalibration> AutoFocusCalibration = new ImagingPropertyType<ICameraImagePropertyAutoFocusCalibration>("AutoFocusCalibration");
        public static readonly ImagingPropertyType<ICameraImagePropertyLens> Lens = new ImagingPropertyType<ICameraImagePropertyLens>("Lens");
        public static readonly ImagingPropertyType<IImagePropertyJpegSettings> JpegSettings = new ImagingPropertyType<IImagePropertyJpegSettings>("Jpeg Settings");
        public static readonly ImagingPropertyType<IImagePropertyAperture> Aperture = new ImagingPropertyType<IImagePropertyAperture>("Aperture");
        public static readonly ImagingPropertyType<IImagePropertyExposure> Exposure = new ImagingPropertyType<IImagePropertyExposure>("Exposure");
        public static readonly ImagingPropertyType<IImagePropertyFlip> Flip = new ImagingPropertyType<IImagePropertyFlip>("Flip");
        public static readonly ImagingPropertyType<IImagePropertyWhiteBalance> WhiteBalance = new ImagingPropertyType<IImagePropertyWhiteBalance>("White Balance");
        public static readonly ImagingPropertyType<IImagePropertyExposureCompensation> ExposureCompensation = new ImagingPropertyType<IImagePropertyExposureCompensation>("Exposure Compensation");
        public static readonly ImagingPropertyType<IImagePropertyIntrinsic> Intrinsic = new ImagingPropertyType<IImagePropertyIntrinsic>("Intrinsic");
        public static readonly ImagingPropertyType<IImagePropertyIntrinsicDistortion> Distortion = new ImagingPropertyType<IImagePropertyIntrinsicDistortion>("Distortion");
        public static readonly ImagingPropertyType<IImagePropertyIntrinsicImage> IntrinsicImage = new ImagingPropertyType<IImagePropertyIntrinsicImage>("Intrinsic Image");
        public static readonly ImagingPropertyType<IImagePropertyCameraSpecs> CameraSpecs = new ImagingPropertyType<IImagePropertyCameraSpecs>("Camera Specs");


        /// <summary>
        /// The three extrinsic keys describe the camera and EDM relative to the telescope and the
        /// telescope relative to the instrument.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> CameraRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>("Camera Relative To Telescope");
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument> TelescopeRelativeToInstrument = new ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument>("Telescope Relative To Instrument");
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope> EdmRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope>("Edm Relative To Telescope");
        public static readonly ImagingPropertyType<IImagePropertySlopeDistance> SlopeDistance = new ImagingPropertyType<IImagePropertySlopeDistance>("Slope Distance");
        public static readonly ImagingPropertyType<IImagePropertyDigitalZoomStep> DigitalZoomStep = new ImagingPropertyType<IImagePropertyDigitalZoomStep>("Digital Zoom Step");
        public static readonly ImagingPropertyType<IImagePropertyOpticalZoomStep> OpticalZoomStep = new ImagingPropertyType<IImagePropertyOpticalZoomStep>("Optical Zoom Step");
        public static readonly ImagingPropertyType<IVideoFrameMetaData> VideoFrameMetaData = new ImagingPropertyType<IVideoFrameMetaData>("Video Frame Meta Data");

        /// <summary>
        /// Uses the same type argument as CameraRelativeToTelescope but is a separate instance
        /// named "Relative to telescope", so the two keys are not equal by reference.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> RelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>("Relative to telescope");

    }

    /// <summary>
    /// Stores only the name; the type argument carries the property interface at compile time and
    /// is not kept at run time.
    /// </summary>
    public class ImagingPropertyType<TImagingProperty> : ImagingPropertyType where TImagingProperty : IImagingProperty
    {
        private readonly string _name;

        /// <summary>
        /// Public, so keys beyond the static fields can be created; any such key is unequal to all
        /// existing ones.
        /// </summary>
        public ImagingPropertyType(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Returns the name given at construction, for example "White Balance" for the WhiteBalance
        /// key.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }
}
