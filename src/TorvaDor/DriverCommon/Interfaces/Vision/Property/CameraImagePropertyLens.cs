using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    /// <summary>
    /// Camera image property containing the lens for an image.
    /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyLens
    /// </summary>
    public class CameraImagePropertyLens : ICameraImagePropertyLens, IImagingProperty
    {
        /// <summary>
        /// Constructor. Created by a camera driver.
        /// </summary>
        /// 
        /// <param name="lensModel">
        /// Specifies the value the ICameraImagePropertyLens.LensModel contains.
        /// </param>
        /// 
        /// <param name="lensId">
        /// Specifies the value the ICameraImagePropertyLens.LensId contains.
        /// </param>
        /// 
        public CameraImagePropertyLens(string lensModel, string lensId)
        {
            // The constructor takes the model first but assigns the ID first; the order does not
            // matter because both are plain stores. Either may be null.
            LensId = lensId;
            LensModel = lensModel;
        }

        /// <summary>
        /// Gets the ImagingPropertyType.
        /// @see TorvaDor.Interfaces.Vision.Property.ImagingPropertyType
        /// </summary>
        /// 
        /// <value>
        /// The ImagingPropertyType.
        /// </value>
        /// 
        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Lens; }
        }

        /// <summary>
        /// Written only by the constructor; it may hold null or an empty string.
        /// </summary>
        string lensModel;
        /// <summary>
        /// Gets the lens model.
        /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyLens
        /// </summary>
        /// 
        /// <value>
        /// The lens model.
        /// </value>
        /// 
        public string LensModel
        {
            get { return lensModel; }
            private set { lensModel = value; }
        }

        /// <summary>
        /// Written only by the constructor; no format is enforced.
        /// </summary>
        string lensId;
        /// <summary>
        /// Gets the lens ID.
        /// @see TorvaDor.Interfaces.Vision.Property.ICameraImagePropertyLens
        /// </summary>
        /// 
        /// <value>
        /// The lens ID.
        /// </value>
        /// 
        public string LensId
        {
            get { return lensId; }
            private set { lensId = value; }
        }
    }
}
