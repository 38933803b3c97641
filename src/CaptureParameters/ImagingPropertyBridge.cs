/*
 * Exposes imaging property proxy objects through the contract property interfaces for camera id,
 * orientation and the EDM pose relative to the telescope. The camera id and orientation classes
 * keep no state of their own; each read calls a static accessor on the proxy interface with the
 * stored proxy object. The EDM class instead wraps the proxy's contract property once, at
 * construction.
 */
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Property;
using Brimeto.ContractsProxy.Bridge.Features.Vision.Property;
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Contracts;

namespace CaptureParameters
{
    internal class CameraIdProperty : ImagingPropertyBase, ICameraImagePropertyCameraId
    {
        public CameraIdProperty(IImagingPropertyProxy proxyObject) : base(proxyObject)
        {
        }

        public ImagingPropertyType PropertyType => ImagingPropertyType.CameraID;

        /// <summary>
        /// The proxy is queried on every read of ID; nothing is cached.
        /// </summary>
        public int ID => IImagingPropertyProxy.getCameraImagePropertyCameraId(ProxyObject).getID();
    }

    internal class CameraOrientationProperty : ImagingPropertyBase, ICameraImagePropertyOrientation
    {
        public CameraOrientationProperty(IImagingPropertyProxy proxyObject) : base(proxyObject)
        {
        }

        public override ImagingPropertyType ImagingPropertyType => ImagingPropertyType.Orientation;
        /// <summary>
        /// The orientation text is fetched from the proxy on each read, as returned.
        /// </summary>
        public string Orientation => IImagingPropertyProxy.getCameraImagePropertyOrientation(ProxyObject).getOrientation();
    }

    internal class EdmRelativeToTelescopeProperty : ImagingPropertyBase, IImagePropertyExtrinsicEdmRelativeToTelescope
    {
        private readonly ExtrinsicEdmRelativeToTelescopeProperty _contractProperty;

        public EdmRelativeToTelescopeProperty(IImagePropertyExtrinsicEdmRelativeToTelescopeProxy proxyObject) : base(proxyObject)
        {
            // Built once here; all six position and rotation getters below delegate to this single
            // object.
            _contractProperty = new ExtrinsicEdmRelativeToTelescopeProperty(IImagePropertyExtrinsicEdmRelativeToTelescopeProxy.getContractProperty(proxyObject));
        }
        public double EdmPositionX => _contractProperty.EdmPositionX;
        public double EdmPositionY => _contractProperty.EdmPositionY;
        public double EdmPositionZ => _contractProperty.EdmPositionZ;
        public double EdmRotationX => _contractProperty.EdmRotationX;
        public double EdmRotationY => _contractProperty.EdmRotationY;
        public double EdmRotationZ => _contractProperty.EdmRotationZ;
    }
}
