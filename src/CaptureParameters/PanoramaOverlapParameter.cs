/*
 * Exposes a panorama overlap setting backed by a driver proxy. The overlap value is read and
 * written through the proxy on every access, while the maximum and minimum are read once in the
 * constructor and cached. UpdateFromProxy has an empty body, so the cached bounds are never
 * refreshed after construction.
 */
namespace CaptureParameters
{
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Vision.Wrapper;
    using TorvaDor.Interfaces.Vision.CaptureParameter;

    internal class PanoramaOverlapParameter : ICaptureParameterPanoramaOverlap, IPanoramicCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        /// <summary>
        /// Both bounds are held for the object's lifetime and are not re-read from the proxy.
        /// </summary>
        private readonly int overlapMaximum;
        private readonly int overlapMinimum;
        private readonly ICaptureParameterProxy proxy;

        public PanoramaOverlapParameter(ICaptureParameterProxy proxyObject)
        {
            this.proxy = proxyObject;
            // The proxy is queried here, so it must already be usable when this object is built.
            this.overlapMaximum = ICaptureParameterProxy.getCaptureParameterPanoramaOverlap(this.ProxyObject).getOverlapMaximum();
            this.overlapMinimum = ICaptureParameterProxy.getCaptureParameterPanoramaOverlap(this.ProxyObject).getOverlapMinimum();
        }

        public CaptureParameterType Type =>
            CaptureParameterType.PanoramaOverlap;

        public int Overlap
        {
            get => 
                ICaptureParameterProxy.getCaptureParameterPanoramaOverlap(this.ProxyObject).getOverlap();
            // The value goes to the proxy as given; this class does not compare it with the cached
            // bounds.
            set => 
                ICaptureParameterProxy.getCaptureParameterPanoramaOverlap(this.ProxyObject).setOverlap(value);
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
