using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Values of a native intrinsic contract property (sensor size, principal distance and principal point in pixels).
    /// They are read from the proxy at construction and again on each UpdateFromProxy; between
    /// those calls they keep the values last read.
    /// </summary>
    internal class IntrinsicProperty
    {
        private readonly IIntrinsicImagePropertyProxy _proxy;

        public IntrinsicProperty(IIntrinsicImagePropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public int WidthInPixel { get; private set; }
        public int HeightInPixel { get; private set; }
        public double PrincipalDistanceInPixel { get; private set; }
        public double PrincipalPointColumnInPixel { get; private set; }
        public double PrincipalPointRowInPixel { get; private set; }

        public void UpdateFromProxy()
        {
            WidthInPixel = _proxy.getWidthInPixel();
            HeightInPixel = _proxy.getHeightInPixel();
            PrincipalDistanceInPixel = _proxy.getPrincipalDistanceInPixel();
            PrincipalPointColumnInPixel = _proxy.getPrincipalPointColumnInPixel();
            PrincipalPointRowInPixel = _proxy.getPrincipalPointRowInPixel();
        }
    }
}
