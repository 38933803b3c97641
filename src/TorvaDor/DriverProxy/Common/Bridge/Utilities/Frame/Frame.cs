using System;
using Adapters;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;

namespace TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame
{
  /// <summary>
  /// This bridge class wraps IFrameProxy into IFrame, IFrameRectangular, IFrameRing, IFrameFull or IFramePlanar implementing IProxyObjectHolder class
  /// </summary>
  public class Frame : TorvaDor.Interfaces.Utilities.Frame.IFrame, IProxyObjectHolder<IFrameProxy>
  {
    private readonly TorvaDor.Interfaces.Utilities.Types.FrameType m_frameInterfaceFrameType;
    private readonly TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy m_proxyFrame;

    //! Constructor for the class. Initialize the frame with argument.
    public Frame(TorvaDor.Interfaces.Utilities.Types.FrameType frameType, IFrameProxy proxyObject)
    {
      this.m_frameInterfaceFrameType = frameType;
      this.m_proxyFrame = proxyObject;
    }

    /// <summary>
    /// This is a override member function from IEquatable<IFrame>. Checks if the other IFrame object wraps a proxy object equal to the one of this frame.
    /// </summary>
    /// <param name="other">The new object of type IFrame to check equality of.</param>
    /// <returns> true if the other frame wraps an equal proxy object; otherwise, false.</returns>
    public bool Equals(TorvaDor.Interfaces.Utilities.Frame.IFrame other)
    {
      // Any frame that holds an IFrameProxy compares here, not only this class, so two bridges
      // over equal proxies are equal whatever their bridge type.
      var otherFrame = other as IProxyObjectHolder<IFrameProxy>;

      // A null argument or an IFrame from another implementation ends up here and is never equal.
      if (otherFrame == null)
        return false;

      // Equality is delegated to the proxy's own equals, so it follows the driver's notion of
      // sameness rather than reference identity of the bridge objects.
      return (otherFrame.ProxyObject.equals(this.ProxyObject));
    }

    /// <summary>
    /// Get the type of the frame.
    /// </summary>
    public TorvaDor.Interfaces.Utilities.Types.FrameType FrameType
    {
      get { return this.m_frameInterfaceFrameType; }
    }

    /// <summary>
    /// Get the proxy object.
    /// </summary>
    public IFrameProxy ProxyObject
    {
      get { return m_proxyFrame; }
    }

    /// <summary>
    /// Synchronizes changes made in the C# API with the underlying driver.
    /// </summary>
    public virtual void UpdateFromProxy()
    {
    }

    /// <summary>
    /// Creates the bridge frame matching the frame type of the proxy object.
    /// </summary>
    /// <param name="proxyObject">The proxy frame to wrap.</param>
    /// <returns>The bridge frame wrapping the proxy frame.</returns>
    public static TorvaDor.Interfaces.Utilities.Frame.IFrame MapFrame(IFrameProxy proxyObject)
    {
      // The bridge type follows the proxy's reported frame type, not the static type of the
      // argument.
      switch (proxyObject.getFrameType())
      {
        case TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy.FT_Rectangular:  // Mapping for a rectangular frame.
          return new FrameRectangular(proxyObject);
        // The horizontal complementary type shares the rectangular bridge, and that bridge keeps
        // the complementary interface type through the type map.
        case TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy.FT_RectangularHorizontalComplementary: //Mapping for Horizontal complementary frame
          return new FrameRectangular(proxyObject);
        case TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy.FT_Polygonal: // Mapping for a polygonal frame.
          return new PolygonalFrame(proxyObject);
        case TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy.FT_Planar: // Mapping for a planar frame.
          return new FramePlanar(proxyObject);
        case TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy.FT_Dome: // Mapping for a dome frame.
          return new FrameDome(proxyObject);
        case TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy.FT_Ring: // Mapping for a ring frame.
          return new FrameRing(proxyObject);
        case TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy.FT_Full: // Mapping for a full frame.
          return new FrameFull(proxyObject);
        // Any proxy frame type missing from this switch fails here, so a new driver type needs a
        // case added before it can be wrapped.
        default:
          throw new ArgumentException("Unsupported frame type.");
      }
    }

    /// <summary>
    /// Mapping between the interface frame types and the proxy frame types.
    /// </summary>
    public class FrameTypeMap : MappingTable<FrameTypeMap, TorvaDor.Interfaces.Utilities.Types.FrameType, FrameTypeProxy>
    {
      /// <summary>
      /// Every proxy type handled in MapFrame needs an entry here, because each bridge constructor
      /// maps the proxy type back through this table.
      /// </summary>
      protected override void Fill()
      {
        // Each pair must stay one to one, since the constructors look up the key from the value.
        this.Add(TorvaDor.Interfaces.Utilities.Types.FrameType.FT_Full, FrameTypeProxy.FT_Full);
        this.Add(TorvaDor.Interfaces.Utilities.Types.FrameType.FT_RectangularHorizontalComplementary, FrameTypeProxy.FT_RectangularHorizontalComplementary);
        this.Add(TorvaDor.Interfaces.Utilities.Types.FrameType.FT_Rectangular, FrameTypeProxy.FT_Rectangular);
        this.Add(TorvaDor.Interfaces.Utilities.Types.FrameType.FT_Dome, FrameTypeProxy.FT_Dome);
        this.Add(TorvaDor.Interfaces.Utilities.Types.FrameType.FT_Ring, FrameTypeProxy.FT_Ring);
        this.Add(TorvaDor.Interfaces.Utilities.Types.FrameType.FT_Polygonal, FrameTypeProxy.FT_Polygonal);
        this.Add(TorvaDor.Interfaces.Utilities.Types.FrameType.FT_Planar, FrameTypeProxy.FT_Planar);
      }

      public FrameTypeMap()
      {
      }
    }
  }
}
