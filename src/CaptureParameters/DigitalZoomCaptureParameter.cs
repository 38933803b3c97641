/*
 * Exposes a proxy's digital-zoom capture setting through the video digital-zoom interface, and
 * reports its type as DigitalZoom. Every member asks the stored proxy for its digital-zoom view
 * and forwards the call to it. Nothing is cached, so each read returns whatever the proxy reports
 * at that moment.
 */
using System;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace CaptureParameters {

    /// <summary>
    /// Parameter for capturing videos.
    /// </summary>
    /// <remarks>
    /// <inheritdoc>
    ///     <cref>TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoDigitalZoom/*</cref>
    /// </inheritdoc>
    /// </remarks>
    internal class DigitalZoomCaptureParameter : ICaptureParameterVideoDigitalZoom, IProxyObjectHolder<ICaptureParameterProxy>
    {

        /// <summary>
        /// The proxy is stored once here and nothing else in the class replaces it, because the
        /// setter is private. Every later call therefore goes to this same proxy, and
        /// UpdateFromProxy has no local copy to refresh.
        /// </summary>
        public DigitalZoomCaptureParameter(ICaptureParameterProxy proxyObject) { ProxyObject = proxyObject; }

        /// <inheritdoc />
        public CaptureParameterType Type => CaptureParameterType.DigitalZoom;

        /// <inheritdoc />
        public int NumberOfSteps => ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).getNumberOfSteps();
       
        /// <inheritdoc />
        public int ZoomStep { 
            get { return ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).getZoomStep(); }
            set { ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).setZoomStep(value); }
        }

        /// <inheritdoc />
        public double GetMagnification(int step) => ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).getMagnification(step);

        /// <inheritdoc />
        public ICaptureParameterProxy ProxyObject { get; private set; }

        /// <inheritdoc />
        public void UpdateFromProxy() {}

    }
}
