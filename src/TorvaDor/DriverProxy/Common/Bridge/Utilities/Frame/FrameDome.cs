using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;


namespace TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame
{
  /// <summary>
  /// This bridge class wraps FrameDomeProxy into IFrameDome. 
  /// Contains the information about a dome frame.
  /// </summary>
  public class FrameDome : Frame,IFrameDome
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="proxyObject">The proxy frame to wrap.</param>
    public FrameDome(IFrameProxy proxyObject)
      : base(FrameTypeMap.Map.MapValueToKey(proxyObject.getFrameType()), proxyObject)
    {
    }

    /// <summary>
    /// Get derived type proxy object.
    /// </summary>
    private IFrameDomeProxy proxy_obj_derived_type
    {
      // The typed proxy views are fetched again on each access and never cached, so every call
      // reflects the driver's current state.
      get { return IFrameProxy.getFrameDome(this.ProxyObject); }
    }

    /// <summary>
    /// Get IFrameVerticalLimitsProxy object.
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
    /// Get and Set the vertical angle proxy.
    /// </summary>
    public double VerticalAngle
    {
      get { return proxy_obj_derived_type.getVerticalAngle(); }
      // The value goes straight to the driver with no range check here, so any limits are left to
      // the driver.
      set { proxy_obj_derived_type.setVerticalAngle(value); }
    }

    /// <summary>
    /// Get the vertical limit minimum angle.
    /// </summary>
    public double VerticalLimitMin
    {
      // The vertical limits are read only and are exposed alongside the vertical angle without
      // being checked against it.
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
    /// Get bounding frame. The bounding frame is a rectangular frame that would wrap the dome frame as close as possible on its overall horizontal and vertical angle span.
    /// </summary>
    public IFrameRectangular BoundingFrame
    {
      // The bounding frame is wrapped directly without a null check, so this getter relies on the
      // driver always returning a frame.
      get { return new FrameRectangular(m_frameBounds.getBoundingFrame()); }
    }

    /// <summary>
    /// Get horizontal span.
    /// </summary>
    public double HorizontalSpan
    {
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
