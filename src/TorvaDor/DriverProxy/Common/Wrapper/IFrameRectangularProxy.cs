/*
 * Wraps a native rectangular frame defined by two opposite corners, exposes them as angle wrappers
 * and lets both be replaced in one call. Disposal and equality follow the same handle rules as the
 * base frame wrapper. This class deletes through its own pointer before the base Dispose runs.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameRectangularProxy : IFrameProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and this class keeps the rectangular one, so inherited calls
  /// and corner calls reach the same native object.
  /// </summary>
  public IFrameRectangularProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFrameRectangularProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameRectangularProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameRectangularProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFrameRectangularProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameRectangularProxy) {
      equal = ((IFrameRectangularProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual HaVaAnglesProxy getUpperLeftCorner() {
    // The corner wrapper is created with ownership false, so disposing it leaves the native corner
    // alone.
    HaVaAnglesProxy ret = new HaVaAnglesProxy(TorvaDorCommonPINVOKE.IFrameRectangularProxy_getUpperLeftCorner(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual HaVaAnglesProxy getLowerRightCorner() {
    HaVaAnglesProxy ret = new HaVaAnglesProxy(TorvaDorCommonPINVOKE.IFrameRectangularProxy_getLowerRightCorner(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setOppositeCorners(HaVaAnglesProxy upperLeft, HaVaAnglesProxy lowerRight) {
    // Both corners go in a single native call, and a null argument becomes a zero handle through
    // getCPtr rather than failing on the managed side.
    TorvaDorCommonPINVOKE.IFrameRectangularProxy_setOppositeCorners(swigCPtr, HaVaAnglesProxy.getCPtr(upperLeft), HaVaAnglesProxy.getCPtr(lowerRight));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
