using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.DriverCommon;

namespace TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame
{
  /// <summary>
  /// This bridge class wraps FrameFullProxy into IFrameFull. 
  /// </summary>
  public class FrameFull : Frame ,IFrameFull
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="proxyObject">The proxy frame to wrap.</param>
    public FrameFull(IFrameProxy proxyObject)
      : base(FrameTypeMap.Map.MapValueToKey(proxyObject.getFrameType()), proxyObject)
    {
    }

    /// <summary>
    /// Get derived type proxy object.
    /// </summary>      
    private IFrameFullProxy proxy_obj_derived_type
    {
      // The derived full-frame view is fetched on demand and is not used by any member shown.
      get { return IFrameProxy.getFrameFull(this.ProxyObject); }
    }

    /// <summary>
    /// Get IFrameVerticalLimitProxy object.
    /// </summary>
    private IFrameVerticalLimitsProxy m_frameVLimits_proxy
    {
      get { return IFrameProxy.getFrameVerticalLimits(this.ProxyObject); }
    }

    /// <summary>
    /// Get IFrameBoundsProxy object.
    /// </summary>
    private IFrameBoundsProxy m_frameBounds
    {
      get { return IFrameProxy.getFrameBounds(this.ProxyObject); }
    }

    /// <summary>
    /// Get the vertical limit minimum angle.
    /// </summary>
    public double VerticalLimitMin
    {
      get { return m_frameVLimits_proxy.getVerticalLimitMin(); }
    }

    /// <summary>
    /// Get the vertical limit maximum angle.
    /// </summary>
    public double VerticalLimitMax
    {
      get { return m_frameVLimits_proxy.getVerticalLimitMax(); }
    }

    /// <summary>
    /// Get bounding frame. The bounding frame is a rectangular frame that would wrap the full frame as close as possible on its overall horizontal and vertical angle span.
    /// </summary>
    public IFrameRectangular BoundingFrame
    {
      // No null check is made here, unlike the planar and polygonal bounding frames.
      get { return new FrameRectangular(m_frameBounds.getBoundingFrame()); }
    }

    /// <summary>
    /// Get horizontal span.
    /// </summary>
    public double HorizontalSpan
    {
      // Spans come from the driver's bounds view and are not computed in this class.
      get { return m_frameBounds.getHorizontalSpan(); }
    }

    /// <summary>
    /// Get vertical span.
    /// </summary>
    public double VerticalSpan
    {
      get { return m_frameBounds.getVerticalSpan(); }
    }
  }
}
