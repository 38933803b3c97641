/*
 * Exposes a proxy frame as an IFrameRing, including its bounds and vertical limits. The ring,
 * bounds and limits views are fetched from the proxy object on every property access, and reads
 * and writes pass straight through to it.
 */
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;
using TorvaDor.DriverProxy.Common.Wrapper;


namespace TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame
{
   public class FrameRing : Frame, IFrameRing
   {
      #region Constructor
      /// <summary>
      /// The frame type is read from the proxy and mapped to its key form before the base
      /// constructor runs, so the base sees the translated type.
      /// </summary>
      public FrameRing(IFrameProxy proxyObject)
            : base(Frame.FrameTypeMap.Map.MapValueToKey(proxyObject.getFrameType()), proxyObject)
      { }
      #endregion
      #region Private 
      /// <summary>
      /// Each access asks the proxy again for the view; nothing is cached in this class.
      /// </summary>
      private IFrameBoundsProxy FrameBounds
      { get { return IFrameProxy.getFrameBounds(ProxyObject); } }
      private IFrameRingProxy FrameRingProxy
      { get { return IFrameProxy.getFrameRing(ProxyObject); } }
      private IFrameVerticalLimitsProxy FrameVerticalLimits
      { get { return IFrameProxy.getFrameVerticalLimits(ProxyObject); } }
      #endregion
      #region IFrameRing Members

      /// <summary>
      /// Getter and setter forward straight to the ring proxy, with no range checks on this side.
      /// </summary>
      public double StartVerticalAngle
      {
         get { return FrameRingProxy.getStartVerticalAngle(); }
         set { FrameRingProxy.setStartVerticalAngle(value); }
      }

      public double StopVerticalAngle
      {
         get { return FrameRingProxy.getStopVerticalAngle(); }
         set { FrameRingProxy.setStopVerticalAngle(value); }
      }

      public double VerticalLimitMin
      { get { return FrameVerticalLimits.getVerticalLimitMin(); } }

      public double VerticalLimitMax
      { get { return FrameVerticalLimits.getVerticalLimitMax(); } }

      #endregion 

      #region IFrameBounds Members

      /// <summary>
      /// A new FrameRectangular wrapper is built on every read, so two reads return distinct
      /// objects.
      /// </summary>
      public IFrameRectangular BoundingFrame
      {
         get { return new FrameRectangular(FrameBounds.getBoundingFrame()); }
      }

      public double HorizontalSpan
      {
         get { return FrameBounds.getHorizontalSpan(); }
      }

      public double VerticalSpan
      {
         get { return FrameBounds.getVerticalSpan(); }
      }
      #endregion
   }
}
