/*
 * Wraps a native bitmap display element and keeps its own pointer next to the base element's
 * upcast pointer, so bitmap calls and generic element calls reach the same native object. Each
 * accessor calls into NativeBindings and then rethrows any exception the native side left pending.
 * Dispose frees the bitmap-level object first and then hands off to the base class to clear its
 * handle.
 */
using CalibrationBridge;
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Bitmap display element; wrappers returned by getDisplayElementBitmap do not own their native
/// object.
/// </summary>
public class IDisplayElementBitmapProxy : IDisplayElementProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the upcast call, while this class keeps the
  /// original pointer, so each level passes the handle its own native functions expect.
  /// </summary>
  internal IDisplayElementBitmapProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IDisplayElementBitmapProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IDisplayElementBitmapProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }

    return new HandleRef(null, IntPtr.Zero);
  }

  ~IDisplayElementBitmapProxy() {
    Dispose();
  }
  /// <summary>
  /// When created without ownership, only the handles are cleared and the native object is left to
  /// its owner.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // This flag belongs to the base class, so clearing it here makes base.Dispose skip its
          // own delete, and the native object is deleted only once, by the bitmap-level delete.
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IDisplayElementBitmapProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // This runs after this level's handle is cleared, so the base class then drops its upcast
      // handle as well.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDisplayElementBitmapProxy)
      equal = (((IDisplayElementBitmapProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getMaxBitmapWidth() {
    int ret = NativeBindings.CSharp_IDisplayElementBitmapProxy_getMaxBitmapWidth(swigCPtr);
    // Native errors are stored rather than thrown across the boundary, and this check rethrows
    // them before the returned value is used.
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual int getMaxBitmapHeight() {
    int ret = NativeBindings.CSharp_IDisplayElementBitmapProxy_getMaxBitmapHeight(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual int getStreamLength() {
    int ret = NativeBindings.CSharp_IDisplayElementBitmapProxy_getStreamLength(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual PointProxy getStartPoint() {
    // Returned point owns a native copy and is freed when that PointProxy is disposed or
    // finalized.
    PointProxy ret = new PointProxy(NativeBindings.CSharp_IDisplayElementBitmapProxy_getStartPoint(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setStartPoint(PointProxy point) {
    // A null point passes a zero handle to native code.
    NativeBindings.CSharp_IDisplayElementBitmapProxy_setStartPoint(swigCPtr, PointProxy.GetCPtr(point));
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void setStream(byte[] stream) {
    // A null array is sent with length 0, so null gives (null, 0) and a 10-byte array gives
    // (array, 10).
    int length = stream == null ? 0 : stream.Length;
    NativeBindings.CSharp_IDisplayElementBitmapProxy_setStream(swigCPtr, stream, length);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
