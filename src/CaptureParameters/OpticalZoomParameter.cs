/*
 * Exposes optical zoom as a capture parameter for general, image, panoramic and video capture by
 * forwarding each member to the zoom view of the wrapped proxy. No values are cached, so every
 * read reflects the proxy's state at the moment of the call.
 */
using System;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace CaptureParameters
{
  internal class OpticalZoomParameter :
          ICaptureParameterOpticalZoom,
          IGeneralCaptureParameter,
          IImageCaptureParameter,
          ICaptureParameter,
          IPanoramicCaptureParameter,
          IVideoCaptureParameter,
          IProxyObjectHolder<ICaptureParameterProxy>
  {
    public OpticalZoomParameter(ICaptureParameterProxy proxyObject)
    {
      ProxyObject=proxyObject;
    }

    #region ICaptureParameter

    public CaptureParameterType Type {
      get { return CaptureParameterType.OpticalZoom; }
    }

    #endregion

    #region ICaptureParameterOpticalZoom

    public int NumberOfSteps
    {
        get { return ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).getNumberOfSteps(); }
    }

    public int ZoomStep
    {
        get { return ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).getZoomStep(); }
        // The value is passed straight through, with no check against NumberOfSteps here.
        set { ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).setZoomStep(value); }
    }

    /// <summary>
    /// Works for any step, not only the current ZoomStep, so callers can query magnifications
    /// without moving the zoom.
    /// </summary>
    public double GetMagnification(int step)
    {
      return ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).getMagnification(step);
    }

    #endregion

    #region IProxyObjectHolder<TProxyObject>

    public ICaptureParameterProxy ProxyObject { get; private set; }
    /// <summary>
    /// Empty because every property reads live from the proxy.
    /// </summary>
    public void UpdateFromProxy() { }
    #endregion
  }
}
