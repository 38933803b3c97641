/*
 * Exposes a driver capture parameter as a video-resolution setting, converting between the public
 * Resolution enum and the driver's ResolutionProxy values. Each member fetches the
 * resolution-specific view of the stored proxy through
 * ICaptureParameterProxy.getCaptureParameterVideoResolution and translates values through the
 * nested ResolutionMap table. Values go through the table in one direction on the way in and in
 * the other on the way out. Nothing is cached, so every read and write reaches the driver.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;

namespace CaptureParameters
{
    internal class VideoResolutionParameter : ICaptureParameterVideoResolution, IVideoCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
    {
        /// <summary>
        /// The only state; it is set once in the constructor, and every member below reaches the
        /// driver through it.
        /// </summary>
        private readonly ICaptureParameterProxy m_proxyObject;

        public VideoResolutionParameter(ICaptureParameterProxy captureParameterProxy)
        {
            m_proxyObject = captureParameterProxy;
        }

        public ICaptureParameterProxy ProxyObject { get { return m_proxyObject; } }

        public CaptureParameterType Type { get { return CaptureParameterType.VIDEO_RESOLUTION; } }

        /// <summary>
        /// Runs lazily: the driver list is not requested until the caller starts enumerating, and
        /// each entry is mapped only as it is yielded. The using block disposes the driver
        /// enumerator even if the caller stops early.
        /// </summary>
        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            using (var enumerator = ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject).listSupportedResolutions().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var resolution = enumerator.Current;
                    yield return MappingTable<ResolutionMap, Resolution, ResolutionProxy>.Map.MapValueToKey(resolution);
                }
            }
        }

        public bool IsSupported(Resolution resolution)
        {
            // The public value is translated to its proxy counterpart before the driver is asked.
            return ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject).isSupported(MappingTable<ResolutionMap, Resolution, ResolutionProxy>.Map.MapKeyToValue(resolution));
        }

        /// <summary>
        /// Each get and set is a separate driver round trip, so a read after a write returns
        /// whatever the driver reports, mapped back.
        /// </summary>
        public Resolution Resolution
        {
            get => MappingTable<ResolutionMap, Resolution, ResolutionProxy>.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject).getResolution());
            set => ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject).setResolution(MappingTable<ResolutionMap, Resolution, ResolutionProxy>.Map.MapKeyToValue(value));
        }

        /// <summary>
        /// With no cached state, there is nothing to refresh here.
        /// </summary>
        public void UpdateFromProxy()
        {

        }

        /// <summary>
        /// Pairs each of the sixteen public resolutions with one proxy value, for example
        /// VGA640x480 with R_VGA.
        /// </summary>
        private class ResolutionMap : MappingTable<ResolutionMap, Resolution, ResolutionProxy>
        {
            protected override void Fill()
            {
                Add(Resolution.FiveMP2592x1944, ResolutionProxy.R_FiveMP);
                Add(Resolution.XGA4TH512x384, ResolutionProxy.R_XGA4TH);
                Add(Resolution.WVGA752x480, ResolutionProxy.R_WVGA752x480);
                Add(Resolution.HDAOI960x540, ResolutionProxy.R_HD_AOI_960_540);
                Add(Resolution.HD960x540, ResolutionProxy.R_HD_960_540);
                Add(Resolution.HD1280x720, ResolutionProxy.R_HD_1280_720);
                Add(Resolution.WVGA16TH184x120, ResolutionProxy.R_WVGA16TH184x120);
                Add(Resolution.VGA640x480, ResolutionProxy.R_VGA);
                Add(Resolution.XGA1024x768, ResolutionProxy.R_XGA);
                Add(Resolution.QQVGA160x120, ResolutionProxy.R_QQVGA160x120);
                Add(Resolution.HD960x720, ResolutionProxy.R_HD_960_720);
                Add(Resolution.FULLHD1920x1080, ResolutionProxy.R_FULLHD_1920_1080);
                Add(Resolution.WVGA4TH376x240, ResolutionProxy.R_WVGA4TH376x240);
                Add(Resolution.QXGA2048x1536, ResolutionProxy.R_QXGA);
                Add(Resolution.XGA16TH256x192, ResolutionProxy.R_XGA16TH);
                Add(Resolution.QVGA320x240, ResolutionProxy.R_QVGA320x240);
            }
        }
    }
}
