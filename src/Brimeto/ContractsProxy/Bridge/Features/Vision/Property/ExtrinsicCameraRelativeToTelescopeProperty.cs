using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Values of a native extrinsic contract property of the camera relative to the telescope.
    /// They are read from the proxy at construction and again on each UpdateFromProxy; between
    /// those calls they keep the values last read.
    /// </summary>
    internal class ExtrinsicCameraRelativeToTelescopeProperty
    {
        private readonly IExtrinsicCameraRelativeToTelescopeImagePropertyProxy _proxy;

        public ExtrinsicCameraRelativeToTelescopeProperty(IExtrinsicCameraRelativeToTelescopeImagePropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public double CameraPositionX { get; private set; }
        public double CameraPositionY { get; private set; }
        public double CameraPositionZ { get; private set; }
        public double CameraRotationX { get; private set; }
        public double CameraRotationY { get; private set; }
        public double CameraRotationZ { get; private set; }
        public double HorizontalTrackerOffset { get; private set; }
        public double VerticalTrackerOffset { get; private set; }

        public void UpdateFromProxy()
        {
            CameraPositionX = _proxy.getCameraPositionX();
            CameraPositionY = _proxy.getCameraPositionY();
            CameraPositionZ = _proxy.getCameraPositionZ();
            CameraRotationX = _proxy.getCameraRotationX();
            CameraRotationY = _proxy.getCameraRotationY();
            CameraRotationZ = _proxy.getCameraRotationZ();
            HorizontalTrackerOffset = _proxy.getHorizontalTrackerOffset();
            VerticalTrackerOffset = _proxy.getVerticalTrackerOffset();
        }
    }
}
