/*
 * Wraps a native frame-bounds object, giving its bounding rectangular frame and its horizontal and
 * vertical spans as doubles. The proxy holds a native pointer and an ownership flag; Dispose
 * deletes the native object only when owned and then zeroes the handle. Each query rethrows any
 * exception native code left pending.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameBoundsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IFrameBoundsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameBoundsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~IFrameBoundsProxy() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: after the first call the handle is zero and nothing is deleted
  /// again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFrameBoundsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameBoundsProxy)
      equal = (((IFrameBoundsProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Equality and hash both use the native address, so two proxies over the same object compare
    // equal.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual IFrameRectangularProxy getBoundingFrame() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameBoundsProxy_getBoundingFrame(swigCPtr);
    // A zero pointer gives null; otherwise the frame is wrapped without ownership, so disposing it
    // leaves the native frame in place.
    IFrameRectangularProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameRectangularProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getHorizontalSpan() {
    double ret = TorvaDorCommonPINVOKE.IFrameBoundsProxy_getHorizontalSpan(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getVerticalSpan() {
    double ret = TorvaDorCommonPINVOKE.IFrameBoundsProxy_getVerticalSpan(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
