using System;
using Brimeto.ContractsProxy.Bridge;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace CaptureParameters
{
  /// <summary>
  /// Same live pass-through to the driver as the resolution adapter, but zoom values are plain
  /// numbers needing no mapping table.
  /// </summary>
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
        get { return ProxyObject.getCaptureParameterOpticalZoom().getNumberOfSteps(); }
    }

    public int ZoomStep
    {
        get { return ProxyObject.getCaptureParameterOpticalZoom().getZoomStep(); }
        // The step is passed through unchecked; NumberOfSteps gives the count, and out-of-range
        // handling is left to the driver.
        set { ProxyObject.getCaptureParameterOpticalZoom().setZoomStep(value); }
    }

    /// <summary>
    /// The magnification of any step can be read without changing the current ZoomStep.
    /// </summary>
    public double GetMagnification(int step)
    {
      return ProxyObject.getCaptureParameterOpticalZoom().getMagnification(step);
    }

    #endregion

    #region IProxyObjectHolder<TProxyObject>

    public ICaptureParameterProxy ProxyObject { get; private set; }
    public void UpdateFromProxy() { }
    #endregion
  }
}
