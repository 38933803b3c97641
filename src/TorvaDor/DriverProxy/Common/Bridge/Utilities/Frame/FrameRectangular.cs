using TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.DriverCommon;

namespace TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame
{
  /// <summary>
  /// This bridge class wraps FrameRectangularProxy into IFrameRectangular. 
  /// Contains the angle information about the rectangular frame with lower right and upper left corners, bounding frame, vertical limits and bounds on its overall horizontal and vertical angles.
  /// </summary>
  public class FrameRectangular : Frame, IFrameRectangular
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="proxyObject">The proxy frame to wrap.</param>
    public FrameRectangular(IFrameProxy proxyObject)
      : base(FrameTypeMap.Map.MapValueToKey(proxyObject.getFrameType()), proxyObject)
    {
    }

    /// <summary>
    /// Get derived type proxy object.
    /// </summary>
    private IFrameRectangularProxy proxy_obj_derived_type
    {
      // The corner getters and the setter always read and write this rectangular view of the one
      // shared proxy.
      get { return IFrameProxy.getFrameRectangular(this.ProxyObject); }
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
    /// Get the upper left corner angles.The angles are HorizontalAngle and VerticalAngle.
    /// </summary>
    public HaVaAngles UpperLeftCorner
    {
      // Each call returns a fresh HaVaAngles copied from the driver, so changing it does not move
      // the corner.
      get { HaVaAnglesProxy cornerProxy = proxy_obj_derived_type.getUpperLeftCorner(); return new HaVaAngles(cornerProxy.getHorizontalAngle(), cornerProxy.getVerticalAngle()); }
    }

    /// <summary>
    /// Get the lower right corner angles.The angles are HorizontalAngle and VerticalAngle.
    /// </summary>
    public HaVaAngles LowerRightCorner
    {
      get { HaVaAnglesProxy cornerProxy = proxy_obj_derived_type.getLowerRightCorner(); return new HaVaAngles(cornerProxy.getHorizontalAngle(), cornerProxy.getVerticalAngle()); }
    }

    /// <summary>
    /// Set the two corners using HavaVarAngles data type.
    /// </summary>
    /// <param name="upperleft">The upper left corner angles.</param>
    /// <param name="lowerRight">The lower right corner angles.</param>
    public void SetOppositeCorners(HaVaAngles upperleft, HaVaAngles lowerRight)
    {
      // Both corners are sent in one call so the driver never holds a half-updated rectangle; the
      // order is upper left first, then lower right.
      proxy_obj_derived_type.setOppositeCorners(new HaVaAnglesProxy(upperleft.HorizontalAngle, upperleft.VerticalAngle),
                                                       new HaVaAnglesProxy(lowerRight.HorizontalAngle, lowerRight.VerticalAngle));
    }

    /// <summary>
    /// Gets the minimum vertical limit.
    /// </summary>
    public double VerticalLimitMin
    {
      get { return m_frameVLimits_proxy.getVerticalLimitMin(); }
    }

    /// <summary>
    /// Gets the maximum vertical limit.
    /// </summary>
    public double VerticalLimitMax
    {
      get { return m_frameVLimits_proxy.getVerticalLimitMax(); }
    }

    /// <summary>
    /// Get the bounding frame.
    /// </summary>
    public IFrameRectangular BoundingFrame
    {
      // A rectangular frame is its own bounding frame, so this returns the same instance rather
      // than a clone and changes to it alter this frame.
      get { return this; }
    }

    /// <summary>
    /// Get horizontal angle span.
    /// </summary>
    public double HorizontalSpan
    {
      // Spans are read from the driver's bounds view, not worked out from the corners here.
      get { return m_frameBounds.getHorizontalSpan(); }
    }

	/// <summary>
    /// Get vertical angle span.
    /// </summary>
    public double VerticalSpan
    {
      get { return m_frameBounds.getVerticalSpan(); }
    }
  }
}
