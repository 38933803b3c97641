namespace CaptureParameters
{
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Vision.Wrapper;
    using TorvaDor.Interfaces.Vision.CaptureParameter;

    /// <summary>
    /// Overlap itself is read and written live through the driver, while its limits are fixed at
    /// construction.
    /// </summary>
    internal class PanoramaOverlapParameter : ICaptureParameterPanoramaOverlap, IPanoramicCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        private readonly int overlapMaximum;
        private readonly int overlapMinimum;
        private readonly ICaptureParameterProxy proxy;

        public PanoramaOverlapParameter(ICaptureParameterProxy proxyObject)
        {
            this.proxy = proxyObject;
            // Limits are read once here, so later changes to the driver's range are not reflected
            // in OverlapMaximum or OverlapMinimum.
            this.overlapMaximum = this.ProxyObject.getCaptureParameterPanoramaOverlap().getOverlapMaximum();
            this.overlapMinimum = this.ProxyObject.getCaptureParameterPanoramaOverlap().getOverlapMinimum();
        }

        public CaptureParameterType Type =>
            CaptureParameterType.PanoramaOverlap;

        public int Overlap
        {
            get => 
                this.ProxyObject.getCaptureParameterPanoramaOverlap().getOverlap();
            // No range check here; the value goes to the driver unchanged.
            set => 
                this.ProxyObject.getCaptureParameterPanoramaOverlap().setOverlap(value);
        }

        public int OverlapMaximum =>
            this.overlapMaximum;

        public int OverlapMinimum =>
            this.overlapMinimum;

        public ICaptureParameterProxy ProxyObject =>
            this.proxy;

        public void UpdateFromProxy()
        {
        }
    }
}
