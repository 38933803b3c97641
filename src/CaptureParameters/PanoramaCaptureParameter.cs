/*
 * Exposes a proxy's panoramic-resolution setting through the panorama resolution interface,
 * translating between the public PanoramaResolution enum and the proxy's PanoramaResolutionProxy
 * values. Each member fetches the proxy's panorama view and passes values through the nested
 * PanoramaResolutionTable. MapKeyToValue turns a public value into a proxy value on the way in,
 * and MapValueToKey turns proxy values back on the way out. Only the proxy reference is kept, so
 * reads reflect the proxy's current state.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Panorama;

namespace CaptureParameters {
    /// <summary>
    /// Parameter for capturing panoramic images.
    /// </summary>
    /// <remarks>
    /// <inheritdoc>
    ///     <cref>TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterPanoramaResolution/*</cref>
    /// </inheritdoc>
    /// </remarks>
    internal class PanoramaCaptureParameter : ICaptureParameterPanoramaResolution, IProxyObjectHolder<ICaptureParameterProxy> {
        private readonly ICaptureParameterProxy proxyObject;

        public PanoramaCaptureParameter(ICaptureParameterProxy proxyObject) { this.proxyObject = proxyObject; }

        /// <inheritdoc />
        public CaptureParameterType Type => CaptureParameterType.PanoramicResolution;

        /// <inheritdoc />
        public IEnumerable<PanoramaResolution> ListSupportedResolutions() {
            // Because the method uses yield return, the proxy is queried only when the result is
            // enumerated. Each new enumeration queries it again, so a caller that needs one fixed
            // list has to copy the results.
            foreach (PanoramaResolutionProxy resolution in ICaptureParameterProxy.getCaptureParameterPanoramaResolution(ProxyObject).listSupportedResolutions())
            {
                yield return TorvaDor.DriverCommon.MappingTable<PanoramaResolutionTable, PanoramaResolution, PanoramaResolutionProxy>.Map.MapValueToKey(resolution);
            }
        }
        
        /// <inheritdoc />
        public bool IsSupported(PanoramaResolution resolution) => ICaptureParameterProxy.getCaptureParameterPanoramaResolution(ProxyObject).isSupported(TorvaDor.DriverCommon.MappingTable<PanoramaResolutionTable, PanoramaResolution, PanoramaResolutionProxy>.Map.MapKeyToValue(resolution));

        /// <inheritdoc />
        public PanoramaResolution Resolution {
            get
            {
                // Reads the proxy's current value and maps it back to the public enum, so
                // PanoramaResolution_Medium comes back as PanoramaResolution.Medium.
                return TorvaDor.DriverCommon.MappingTable<PanoramaResolutionTable, PanoramaResolution, PanoramaResolutionProxy>.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterPanoramaResolution(ProxyObject).getResolution());
            }
            set
            {
                // The public value is mapped before it is sent, so Fine is sent to the proxy as
                // PanoramaResolution_Fine.
                ICaptureParameterProxy.getCaptureParameterPanoramaResolution(this.ProxyObject).setResolution(MappingTable<PanoramaResolutionTable, PanoramaResolution, PanoramaResolutionProxy>.Map.MapKeyToValue(value));
            }
        }

        /// <inheritdoc />
        public ICaptureParameterProxy ProxyObject { get { return this.proxyObject; } }

        /// <inheritdoc />
        public void UpdateFromProxy() { }

        /// <summary>
        /// Describes bijective mapping from <see cref="PanoramaResolution"/> to <see cref="PanoramaResolutionProxy"/>
        /// </summary>
        private class PanoramaResolutionTable : MappingTable<PanoramaResolutionTable, PanoramaResolution, PanoramaResolutionProxy> {

            /// <inheritdoc />
            protected override void Fill() {
                // These three pairs define the whole translation in both directions. A value added
                // to either enum needs a matching pair here for both map lookups to cover it.
                this.Add(PanoramaResolution.Coarse, PanoramaResolutionProxy.PanoramaResolution_Coarse);
                this.Add(PanoramaResolution.Medium, PanoramaResolutionProxy.PanoramaResolution_Medium);
                this.Add(PanoramaResolution.Fine, PanoramaResolutionProxy.PanoramaResolution_Fine);
            }
        }
    }
}
