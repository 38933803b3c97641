using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Values of a native distortion contract property (lens type and distortion coefficients).
    /// They are read from the proxy at construction and again on each UpdateFromProxy; between
    /// those calls they keep the values last read.
    /// </summary>
    internal class IntrinsicDistortionProperty
    {
        private readonly IIntrinsicDistortionImagePropertyProxy _proxy;

        public IntrinsicDistortionProperty(IIntrinsicDistortionImagePropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public Brimeto.Contracts.SpatialImaging.LensType Lens { get; private set; }
        public double AngularMagnification { get; private set; }
        public double Symmetric2 { get; private set; }
        public double Symmetric4 { get; private set; }
        public double Symmetric6 { get; private set; }
        public double Symmetric8 { get; private set; }
        public double AsymmetricRow { get; private set; }
        public double AsymmetricCol { get; private set; }

        public void UpdateFromProxy()
        {
            Lens = _proxy.getLens();
            AngularMagnification = _proxy.getAngularMagnification();
            Symmetric2 = _proxy.getSymmetric2();
            Symmetric4 = _proxy.getSymmetric4();
            Symmetric6 = _proxy.getSymmetric6();
            Symmetric8 = _proxy.getSymmetric8();
            AsymmetricRow = _proxy.getAsymmetricRow();
            AsymmetricCol = _proxy.getAsymmetricCol();
        }
    }
}
