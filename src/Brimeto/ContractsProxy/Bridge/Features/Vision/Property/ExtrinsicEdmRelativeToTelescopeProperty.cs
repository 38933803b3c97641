using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Values of a native extrinsic contract property of the EDM relative to the telescope.
    /// They are read from the proxy at construction and again on each UpdateFromProxy; between
    /// those calls they keep the values last read.
    /// </summary>
    internal class ExtrinsicEdmRelativeToTelescopeProperty
    {
        private readonly IExtrinsicEdmRelativeToTelescopeImagePropertyProxy _proxy;

        public ExtrinsicEdmRelativeToTelescopeProperty(IExtrinsicEdmRelativeToTelescopeImagePropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public double EdmPositionX { get; private set; }
        public double EdmPositionY { get; private set; }
        public double EdmPositionZ { get; private set; }
        public double EdmRotationX { get; private set; }
        public double EdmRotationY { get; private set; }
        public double EdmRotationZ { get; private set; }

        public void UpdateFromProxy()
        {
            EdmPositionX = _proxy.getEdmPositionX();
            EdmPositionY = _proxy.getEdmPositionY();
            EdmPositionZ = _proxy.getEdmPositionZ();
            EdmRotationX = _proxy.getEdmRotationX();
            EdmRotationY = _proxy.getEdmRotationY();
            EdmRotationZ = _proxy.getEdmRotationZ();
        }
    }
}
