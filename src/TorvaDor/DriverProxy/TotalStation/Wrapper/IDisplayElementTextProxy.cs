/*
 * Wraps a native text display element so managed code can read and change its text and start
 * point. Each accessor passes the held handle to a NativeBindings function, then rethrows any
 * exception the native side left pending. Dispose releases the native object at most once, whether
 * it is called directly or from the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IDisplayElementTextProxy : IDisplayElementProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast binding, while this class keeps the raw
  /// cPtr. Both levels share the single ownership flag given as cMemoryOwn.
  /// </summary>
  internal IDisplayElementTextProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IDisplayElementTextProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getDisplayTextHandleRef(IDisplayElementTextProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDisplayElementTextProxy () {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete, and before base.Dispose runs, means the native
        // object is deleted once. A second Dispose finds a zero handle and skips the delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IDisplayElementTextProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDisplayElementTextProxy) {
      // Equality means the same native address. Two disposed proxies both hold zero, so they
      // compare equal.
      equal = (((IDisplayElementTextProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual PointProxy getStartPoint() {
    // The point proxy is created as owner, so disposing it frees the native point it wraps.
    PointProxy ret = new PointProxy(NativeBindings.CSharp_IDisplayElementTextProxy_getStartPoint(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setStartPoint(PointProxy point) {
    NativeBindings.CSharp_IDisplayElementTextProxy_setStartPoint(swigCPtr, PointProxy.GetCPtr(point));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual string getText() {
    string ret = NativeBindings.CSharp_IDisplayElementTextProxy_getText(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setText(string text) {
    NativeBindings.CSharp_IDisplayElementTextProxy_setText(swigCPtr, text);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
