/*
 * Exposes a proxy's video-quality capture setting through the video-quality interface, and reports
 * its type as Quality. Quality is a double that is read from and written to the proxy's
 * video-quality view on each access, with no local copy.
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
    ///     <cref>TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoQuality/*</cref>
    /// </inheritdoc>
    /// </remarks>
    internal class VideoQualityCaptureParameter : ICaptureParameterVideoQuality, IProxyObjectHolder<ICaptureParameterProxy>
    {
        private readonly ICaptureParameterProxy proxyObject;

        /// <summary>
        /// Keeps the proxy reference for all later calls. UpdateFromProxy has nothing to refresh,
        /// because no value is held locally.
        /// </summary>
        public VideoQualityCaptureParameter(ICaptureParameterProxy proxyObject) {
            this.proxyObject = proxyObject;
        }

        /// <inheritdoc />
        public CaptureParameterType Type => CaptureParameterType.Quality;

        /// <inheritdoc />
        public double Quality { 
            get { return ICaptureParameterProxy.getCaptureParameterVideoQuality(ProxyObject).getVideoQuality(); }
            set { ICaptureParameterProxy.getCaptureParameterVideoQuality(ProxyObject).setVideoQuality(value); }
        }

        /// <inheritdoc />
        public ICaptureParameterProxy ProxyObject => proxyObject;

        /// <inheritdoc />
        public void UpdateFromProxy() { }

    }
}
