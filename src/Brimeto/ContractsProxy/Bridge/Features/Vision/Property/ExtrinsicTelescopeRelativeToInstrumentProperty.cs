using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Values of a native extrinsic contract property of the telescope relative to the instrument.
    /// They are read from the proxy at construction and again on each UpdateFromProxy; between
    /// those calls they keep the values last read.
    /// </summary>
    internal class ExtrinsicTelescopeRelativeToInstrumentProperty
    {
        private readonly IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy _proxy;

        public ExtrinsicTelescopeRelativeToInstrumentProperty(IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public double PositionX { get; private set; }
        public double PositionY { get; private set; }
        public double PositionZ { get; private set; }
        public double RotationX { get; private set; }
        public double RotationY { get; private set; }
        public double RotationZ { get; private set; }
        public double Trunnion { get; private set; }

        public void UpdateFromProxy()
        {
            PositionX = _proxy.getPositionX();
            PositionY = _proxy.getPositionY();
            PositionZ = _proxy.getPositionZ();
            RotationX = _proxy.getRotationX();
            RotationY = _proxy.getRotationY();
            RotationZ = _proxy.getRotationZ();
            Trunnion = _proxy.getTrunnion();
        }
    }
}
