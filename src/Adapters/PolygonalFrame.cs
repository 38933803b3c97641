using TorvaDor;
using TorvaDor.Interfaces.Utilities.Frame;
using System.Collections.Generic;
using TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;

namespace Adapters
{
  /// <summary>
  /// This bridge class wraps FramePolygonalProxy into IFramePolygonal. 
  /// Contain the angle information about the polygonal frame with vertices list, bounding frame, vertical limits and bounds on its overall horizontal and vertical angles.
  /// </summary>
  internal class PolygonalFrame : Frame , IFramePolygonal
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="proxyObject">The proxy frame to wrap.</param>
    public PolygonalFrame(IFrameProxy proxyObject)
      : base(FrameTypeMap.Map.MapValueToKey(proxyObject.getFrameType()), proxyObject)
    {
    }

    /// <summary>
    /// Get IFrameBoundsProxy object.
    /// </summary>
    private IFrameBoundsProxy m_frameBounds
    {
      get { return IFrameProxy.getFrameBounds(this.ProxyObject); }
    }

    /// <summary>
    /// Get IFrameVerticalLimitsProxy object.
    /// </summary>
    private IFrameVerticalLimitsProxy m_frameVLimits_proxy
    {
      get { return IFrameProxy.getFrameVerticalLimits(this.ProxyObject); }
    }

    /// <summary>
    /// Get proxy object type
    /// </summary>
    private IFramePolygonalProxy proxy_obj_polygonal_type
    {
      get { return IFrameProxy.getFramePolygonal(this.ProxyObject); }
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
    /// Get bounding frame. The bounding frame is a rectangular frame that would wrap the polygon as close as possible on its overall horizontal and vertical angle span.
    /// </summary>
    public IFrameRectangular BoundingFrame
    {
      get
      {
        // This is the same null-guarded clone pattern as FramePlanar, which keeps the returned
        // frame independent of this one.
        IFrameRectangularProxy proxyBoundingFrame = m_frameBounds.getBoundingFrame();
        if (proxyBoundingFrame != null)
        {
          // If MapFrame gives back a frame that is not rectangular, the cast yields null instead
          // of throwing.
          return Frame.MapFrame(proxyBoundingFrame.clone())as IFrameRectangular;
        }
        return null;
      }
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

    /// <summary>
    /// Get and Set the vertex list.
    /// </summary>
    public ICollection<HaVaAngles> VertexList
    {
      get
      {
        List<HaVaAngles> returnVertexList = new List<HaVaAngles>();
        foreach (var item in proxy_obj_polygonal_type.getVertexList())
        {
          returnVertexList.Add(new HaVaAngles(item.getHorizontalAngle(), item.getVerticalAngle()));
        }
        return returnVertexList;
      }
      set
      {
        HaVaAnglesProxy vertexListProxyItem;
        List<HaVaAnglesProxy> vertexListProxy = new List<HaVaAnglesProxy>();
        // Unlike FramePlanar, a null value passes a null vector to the driver rather than an empty
        // one.
        HaVaAnglesVector vertexListProxyVector = null;
        if (value != null)
        {
          vertexListProxyVector = new HaVaAnglesVector();
          foreach (HaVaAngles item in value)
          {
            vertexListProxyItem = new HaVaAnglesProxy(item.HorizontalAngle, item.VerticalAngle);
            vertexListProxy.Add(vertexListProxyItem);
            vertexListProxyVector.Add(vertexListProxyItem);

          }
        }
        // The driver's vertex list is replaced wholesale; an empty input clears it.
        proxy_obj_polygonal_type.setVertexList(vertexListProxyVector);
        // The local list only mirrors the vector and is emptied after the driver call.
        vertexListProxy.Clear();
      }
    }
  }
}
