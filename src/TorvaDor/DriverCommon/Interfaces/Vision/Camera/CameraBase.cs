namespace TorvaDor.DriverCommon.Interfaces.Vision.Camera
{
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.Interfaces.Vision.Camera;
    using TorvaDor.Interfaces.Vision.CaptureParameter;
    using TorvaDor.Interfaces.Vision.Property;

    /// <summary>
    /// Base class that instantiates a camera object.
    /// </summary>
    public abstract class CameraBase : ICamera
    {
        private CameraInformation cameraInfo;
        private IEnumerable<ICaptureParameter> parameter;

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraBase"/> class.
        /// </summary>
        /// <param name="cameraInfo">CameraInformation that defines the Camera.</param>
        protected CameraBase(CameraInformation cameraInfo)
        {
            // The constructor stores whatever it is given and never checks for null, so every
            // lookup below needs a derived class that supplies non-null collections.
            this.CameraInfo = cameraInfo;
            // Parameter starts as an empty list, not null, so callers can enumerate it before
            // anything is assigned.
            this.Parameter = new List<ICaptureParameter>();
        }

        /// <summary>
        /// Gets the camera information.
        /// </summary>
        public CameraInformation CameraInfo
        {
            get
            {
                return this.cameraInfo;
            }

            private set
            {
                this.cameraInfo = value;
            }
        }

        /// <summary>
        /// Gets a collection of all IImagingProperties regardless of their property type
        /// </summary>
        public abstract IEnumerable<IImagingProperty> Properties { get; }

        /// <summary>
        /// Gets a collection of all CameraFeatures present in the camera, regardless of their feature type
        /// </summary>
        protected abstract IEnumerable<ICameraFeature> Features { get; }

        /// <summary>
        /// Determines whether the collection of image properties contains a property of the specified type.
        /// </summary>
        /// <param name="type">Specific type of image property</param>
        /// <returns>bool</returns>
        public bool HasProperty(ImagingPropertyType type)
        {
            // Properties is read again on every call; if a derived class builds it each time,
            // every lookup pays that cost.
            return this.Properties.Any(a => a.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets the image property of the specified type.
        /// </summary>
        /// <param name="type">Specific type of image property</param>
        /// <returns>IImagingProperty</returns>
        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            // SingleOrDefault returns null when no property has the type, and throws if two
            // properties share the type, so each type may appear at most once.
            return this.Properties.SingleOrDefault(a => a.ImagingPropertyType == type);
        }

        /// <summary>
        /// A typed getter to retrieve supported properties for a camera.
        /// </summary>
        /// <typeparam name="TCameraImageProperty">Type of image property.</typeparam>
        /// <param name="type">Image property type.</param>
        /// <returns>IImagingProperty</returns>
        public TCameraImageProperty GetProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type) where TCameraImageProperty : class, IImagingProperty
        {
            // The 'as' cast gives null both when the type is missing and when the stored property
            // is not TCameraImageProperty, so a null result does not tell the caller which case
            // happened.
            return this.Properties.SingleOrDefault(a => a.ImagingPropertyType == type) as TCameraImageProperty;
        }

        /// <summary>
        /// Determines whether the collection of camera features contains a specific type.
        /// </summary>
        /// <param name="type">Specific type of <see cref="CameraFeatureType"/></param>
        /// <returns>Returns whether the specific type exists in CameraFeatures list</returns>
        public bool HasFeature(CameraFeatureType type)
        {
            // Features is read again on each call, just as Properties is.
            return this.Features.Any(a => a.FeatureType == type);
        }

        /// <summary>
        /// Gets the camera feature.
        /// </summary>
        /// <param name="type">Specific type of <see cref="CameraFeatureType"/></param>
        /// <returns>Returns the specific ICameraFeature from Features</returns>
        public ICameraFeature GetFeature(CameraFeatureType type)
        {
            // Throws if two features report the same FeatureType; returns null if none does.
            return this.Features.SingleOrDefault(a => a.FeatureType == type);
        }

        /// <summary>
        /// Gets the camera feature based off the inputted type.
        /// </summary>
        /// <typeparam name="TCameraFeature">Type of feature.</typeparam>
        /// <param name="type">Camera feature type enum.</param>
        /// <returns>Camera Feature.</returns>
        public TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type) 
            where TCameraFeature : class, ICameraFeature
        {
            // A stored feature of the wrong class comes back as null, the same as a missing one.
            return this.Features.SingleOrDefault(a => a.FeatureType == type) as TCameraFeature;
        }

        /// <summary>
        /// Determines if the specified parameter type exists within the list of supported capture parameter types
        /// </summary>
        /// <param name="captureParameterType">Specific CaptureParameterType</param>
        /// <returns>Returns whether the specified CaptureParameterType is within the list of supported CaptureParameterTypes</returns>
        public bool IsSupported(CaptureParameterType captureParameterType)
        {
            // This builds the whole list of every feature's types on each call just to test one
            // value.
            return this.ListSupportedCaptureParameterTypes().Contains(captureParameterType);
        }

        /// <summary>
        /// Creates a capture parameter.
        /// </summary>
        /// <param name="captureParameterType">CaptureParameterType for a capture parameter request.</param>
        /// <returns>Returns an ICaptureParameter containing the information requested by CaptureParameterType</returns>
        public virtual ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType)
        {
            // This check repeats the loop below; with a steady Features set the loop always finds
            // a match, and the first matching feature wins.
            if (!this.Features.Any(a => a.IsSupported(captureParameterType)))
            {
                throw new TorvaDor.NotSupportedModeException(string.Format("Parameter type {0} not supported", captureParameterType));
            }

            foreach (var feature in this.Features)
            {
                if (feature.IsSupported(captureParameterType))
                {
                    // When several features support the type, the one listed first in Features
                    // creates the parameter, so the order of Features decides this.
                    return feature.CreateCaptureParameter(captureParameterType);
                }
            }

            // Reached only if Features changes between the check and the loop.
            throw new TorvaDor.NotSupportedModeException(string.Format("Parameter type {0} not supported", captureParameterType));
        }

        /// <summary>
        /// Generates a list of all the CaptureParameterType that can be used with this camera
        /// </summary>
        /// <returns>Returns an enumerable of CaptureParameterTypes</returns>
        public virtual IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            // Types are kept in the order of first appearance, and duplicates from later features
            // are left out, so the result is unique. With no features the list is empty.
            var result = new List<CaptureParameterType>();

            foreach (var feature in this.Features)
            {
                foreach (var type in feature.ListSupportedCaptureParameterTypes())
                {
                    // List.Contains makes this quadratic in the number of types; that is fine for
                    // short lists.
                    if (!result.Contains(type))
                    {
                        result.Add(type);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Keeps track of the parameters set by users.
        /// </summary>
        public virtual IEnumerable<ICaptureParameter> Parameter
        {
            get
            {
                return this.parameter;
            }

            set
            {
                this.parameter = value;
            }
        }
    }
}
