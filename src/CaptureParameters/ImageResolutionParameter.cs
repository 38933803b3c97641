/*
 * Exposes the camera-resolution capture parameter by forwarding every call to a wrapped proxy
 * object, translating between the interface's Resolution values and the proxy's ResolutionProxy
 * values through a lookup table. Each member fetches the resolution-specific view of the proxy
 * anew through getCaptureParameterImageResolution, and the proxy reference is the only state kept,
 * so reads always reflect the proxy at call time.
 */
using System;
using System.Collections.Generic;

using TorvaDor.DriverCommon;

using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;

using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;

using Resolution = TorvaDor.Interfaces.Vision.Image.Resolution;

namespace CaptureParameters
{
  internal class ImageResolutionParameter :
          ICaptureParameterImageResolution,
          IImageCaptureParameter,
          ICaptureParameter,
          IPanoramicCaptureParameter,
          IProxyObjectHolder<ICaptureParameterProxy>
  {
    /// <summary>
    /// Fill registers one pair per resolution, and the shared Map is used in both directions: key
    /// to proxy value for IsSupported and the setter, proxy value to key for the list and the
    /// getter. A new resolution needs a pair here to round-trip.
    /// </summary>
    private class ResolutionMap : MappingTable<ResolutionMap, Resolution, ResolutionProxy>
    {
      protected override void Fill()
      {
        Add(Resolution.FiveMP2592x1944, ResolutionProxy.R_FiveMP);
        Add(Resolution.XGA4TH512x384, ResolutionProxy.R_XGA4TH);
        Add(Resolution.WVGA4TH376x240, ResolutionProxy.R_WVGA4TH376x240);
        Add(Resolution.QVGA320x240, ResolutionProxy.R_QVGA320x240);
        Add(Resolution.XGA1024x768, ResolutionProxy.R_XGA);
        Add(Resolution.WVGA752x480, ResolutionProxy.R_WVGA752x480);
        Add(Resolution.XGA16TH256x192, ResolutionProxy.R_XGA16TH);
        Add(Resolution.WVGA16TH184x120, ResolutionProxy.R_WVGA16TH184x120);
        Add(Resolution.QXGA2048x1536, ResolutionProxy.R_QXGA);
        Add(Resolution.VGA640x480, ResolutionProxy.R_VGA);
        Add(Resolution.QQVGA160x120, ResolutionProxy.R_QQVGA160x120);
      }
    }

    public ImageResolutionParameter(ICaptureParameterProxy proxyObject)
    {
      ProxyObject = proxyObject;
    }

    public CaptureParameterType Type
    {
      get { return CaptureParameterType.CameraResolution; }
    }

    /// <summary>
    /// The yield makes this lazy, so the proxy is queried only when enumeration starts, and again
    /// on every new enumeration.
    /// </summary>
    public IEnumerable<Resolution> ListSupportedResolutions()
    {
      var vector = ICaptureParameterProxy.getCaptureParameterImageResolution(ProxyObject).listSupportedResolutions();
      foreach (var item in vector)
      {
        yield return ResolutionMap.Map.MapValueToKey(item);
      }
    }

    public bool IsSupported(Resolution res)
    {
      return ICaptureParameterProxy.getCaptureParameterImageResolution(ProxyObject).isSupported(ResolutionMap.Map.MapKeyToValue(res));
    }

    public Resolution Resolution
    {
      get
      {
        // Reads the current value from the proxy on each access instead of a stored copy.
        return ResolutionMap.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterImageResolution(ProxyObject).getResolution());
      }
      set
      {
        ICaptureParameterProxy.getCaptureParameterImageResolution(ProxyObject).setResolution(
            ResolutionMap.Map.MapKeyToValue(value)
        );
      }
    }

    public ICaptureParameterProxy ProxyObject { get; private set; }
    /// <summary>
    /// Nothing to refresh, since no values are cached locally.
    /// </summary>
    public void UpdateFromProxy() { }
  }
}
