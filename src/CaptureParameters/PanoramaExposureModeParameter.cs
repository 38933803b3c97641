/*
 * Exposes a panorama exposure-mode setting by forwarding every read and write to a driver proxy,
 * translating between the public PanoramaExposureMode enum and the proxy's own enum through a
 * nested mapping table. Each member fetches the exposure-mode view of the proxy anew through the
 * static getter on ICaptureParameterProxy and keeps no copy of the mode, so results reflect the
 * proxy at the moment of the call. UpdateFromProxy has an empty body.
 */
namespace CaptureParameters
{
    using System.Collections.Generic;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Vision.Wrapper;
    using TorvaDor.Interfaces.Vision.CaptureParameter;
    using TorvaDor.Interfaces.Vision.Panorama;

    internal class PanoramaExposureModeParameter : ICaptureParameterPanoramaExposureMode, IPanoramicCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        private readonly ICaptureParameterProxy proxy;

        public PanoramaExposureModeParameter(ICaptureParameterProxy proxyObject)
        {
            this.proxy = proxyObject;
        }

        public CaptureParameterType Type =>
            CaptureParameterType.PanoramaExposureMode;

        public IEnumerable<PanoramaExposureMode> ListSupportedExposureModes()
        {
            // Because this is an iterator, the proxy is queried only when enumeration starts, and
            // again on each new enumeration, not when the method is called.
            foreach (PanoramaExposureModeProxy mode in ICaptureParameterProxy.getCaptureParameterPanoramaExposureMode(this.ProxyObject).listSupportedExposureModes())
            {
                yield return MappingTable<ExposureModeMappingTable, PanoramaExposureMode, PanoramaExposureModeProxy>.Map.MapValueToKey(mode);
            }
        }

        public bool IsSupported(PanoramaExposureMode panoramaExposureMode)
        {
            // The public value is mapped to its proxy counterpart first, so the proxy answers for
            // the same mode under its own naming.
            return ICaptureParameterProxy.getCaptureParameterPanoramaExposureMode(this.ProxyObject).isSupported(MappingTable<ExposureModeMappingTable, PanoramaExposureMode, PanoramaExposureModeProxy>.Map.MapKeyToValue(panoramaExposureMode));
        }

        public PanoramaExposureMode ExposureMode
        {
            // The proxy's current mode is mapped back to the public enum on every read.
            get => 
                MappingTable<ExposureModeMappingTable, PanoramaExposureMode, PanoramaExposureModeProxy>.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterPanoramaExposureMode(this.ProxyObject).getExposureMode());
            // The public value is mapped to the proxy enum before it is sent.
            set => 
                ICaptureParameterProxy.getCaptureParameterPanoramaExposureMode(this.ProxyObject).setExposureMode(MappingTable<ExposureModeMappingTable, PanoramaExposureMode, PanoramaExposureModeProxy>.Map.MapKeyToValue(value));
        }

        public ICaptureParameterProxy ProxyObject =>
            this.proxy;

        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// Pairs the two public modes with their proxy values; the generic base, given this type as
        /// its first argument, exposes the filled table through its static Map member.
        /// </summary>
        private class ExposureModeMappingTable : MappingTable<ExposureModeMappingTable, PanoramaExposureMode, PanoramaExposureModeProxy>
        {
            protected override void Fill()
            {
                // Auto maps to PanoramaExposure_Auto and back, so both directions of the lookup
                // use this one entry.
                base.Add(PanoramaExposureMode.Auto, PanoramaExposureModeProxy.PanoramaExposure_Auto);
                base.Add(PanoramaExposureMode.Fixed, PanoramaExposureModeProxy.PanoramaExposure_Fixed);
            }
        }
    }
}
