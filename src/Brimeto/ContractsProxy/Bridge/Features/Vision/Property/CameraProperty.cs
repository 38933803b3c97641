using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Values of a native camera contract property (camera specifications).
    /// They are read from the proxy at construction and again on each UpdateFromProxy; between
    /// those calls they keep the values last read.
    /// </summary>
    internal class CameraProperty
    {
        private readonly ICameraPropertyProxy _proxy;

        public CameraProperty(ICameraPropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public double PixelSize { get; private set; }

        public void UpdateFromProxy()
        {
            PixelSize = _proxy.getPixelSize();
        }
    }
}
