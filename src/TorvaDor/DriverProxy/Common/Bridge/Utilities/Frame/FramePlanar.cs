using TorvaDor.Interfaces.Utilities.Frame;
using System.Collections.Generic;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;

namespace TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame
{
  /// <summary>
  /// This bridge class wraps FramePlanarProxy into IFramePlanar. 
  /// Contains the angle information about the plane frame with vertices list, bounding frame, vertical limits and bounds on its overall horizontal and vertical angles.
  /// </summary>
  public class FramePlanar : Frame ,IFramePlanar
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="proxyObject">The proxy frame to wrap.</param>
    public FramePlanar(IFrameProxy proxyObject)
      : base(FrameTypeMap.Map.MapValueToKey(proxyObject.getFrameType()), proxyObject)
    {
    }

    /// <summary>
    /// Get derived type proxy object.
    /// </summary>
    private IFramePlanarProxy proxy_obj_derived_type
    {
      get { return IFrameProxy.getFramePlanar(this.ProxyObject); }
    }

    /// <summary>
    /// Get the parent type proxy object.
    /// </summary>
    private IFramePolygonalProxy proxy_obj_parent_type
    {
      // A planar frame keeps its vertices in the polygonal view of the same proxy, so both the
      // getter and the setter go through that view.
      get { return IFrameProxy.getFramePolygonal(this.ProxyObject); }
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
    /// Get and Set the vertex list.
    /// </summary>
    public ICollection<HaVaAngles> VertexList
    {
      get 
      {
        List<HaVaAngles> returnVertexList = new List<HaVaAngles>();
        // The getter builds a new list on each call, so changes to the returned collection never
        // reach the driver; assign VertexList to apply them.
        foreach (var item in proxy_obj_parent_type.getVertexList())
        {
          returnVertexList.Add(new HaVaAngles(item.getHorizontalAngle(), item.getVerticalAngle()));
        }
        return returnVertexList;
      }
      set
      {
        HaVaAnglesProxy vertexListProxyItem;
        List<HaVaAnglesProxy> vertexListProxy = new List<HaVaAnglesProxy>();
        HaVaAnglesVector vertexListProxyVector = new HaVaAnglesVector();
        // A null value sends an empty vector, so the driver receives zero vertices rather than
        // null.
        if (value != null)
        {
          foreach (HaVaAngles item in value)
          {
            vertexListProxyItem = new HaVaAnglesProxy(item.HorizontalAngle, item.VerticalAngle);
            vertexListProxy.Add(vertexListProxyItem);
            // Vertices keep their input order, and duplicates are passed through unchanged.
            vertexListProxyVector.Add(vertexListProxyItem);

          }
        }
        // The whole vertex list is replaced in one call; there is no way to add a single vertex.
        proxy_obj_parent_type.setVertexList(vertexListProxyVector);
        vertexListProxy.Clear();
      }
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
    /// Get bounding frame. The bounding frame is a rectangular frame that would wrap the plane as close as possible on its overall horizontal and vertical angle span.
    /// </summary>
    public IFrameRectangular BoundingFrame
    {
      get 
      {
        IFrameRectangularProxy proxyBoundingFrame = m_frameBounds.getBoundingFrame();
        // A null bounding frame from the driver yields null instead of a wrapped frame.
        if (proxyBoundingFrame != null)
        {
          // The clone gives the returned frame its own proxy, so later changes to this frame do
          // not show through it; MapFrame chooses the rectangular bridge from its type.
          return Frame.MapFrame(proxyBoundingFrame.clone()) as IFrameRectangular;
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
  }
}
