/*
 * Wraps a native display element, reports its bounds and type, and can view it as a text or bitmap
 * element. Bounds come back as a new owned RectangleProxy, and the type as an integer cast to
 * DisplayElementTypeProxy. The text and bitmap views are wrappers without ownership, or null. Each
 * native call is followed by a check that rethrows any error parked on the native side.
 */
using CalibrationBridge;
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IDisplayElementProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IDisplayElementProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IDisplayElementProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }

    return new HandleRef(null, IntPtr.Zero);
  }

  ~IDisplayElementProxy() {
    Dispose();
  }
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IDisplayElementProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDisplayElementProxy)
      equal = (((IDisplayElementProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual RectangleProxy getBounds() {
    // Wrapped with ownership set, unlike the text and bitmap views below.
    RectangleProxy ret = new RectangleProxy(NativeBindings.CSharp_IDisplayElementProxy_getBounds(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual DisplayElementTypeProxy getDisplayElementType() {
    int ret = NativeBindings.CSharp_IDisplayElementProxy_getDisplayElementType(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    // The cast does not validate, so an integer outside the declared members still yields a
    // DisplayElementTypeProxy value.
    return (DisplayElementTypeProxy)ret;
  }

  public static IDisplayElementTextProxy getDisplayElementText(IDisplayElementProxy iObj) {
    // A null iObj reaches native code as a zero handle through GetHandle.
    IntPtr cPtr = NativeBindings.CSharp_IDisplayElementProxy_getDisplayElementText(IDisplayElementProxy.GetHandle(iObj));
    // A zero pointer becomes null instead of a wrapper; a non-zero one is wrapped with ownership
    // false.
    IDisplayElementTextProxy ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementTextProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IDisplayElementBitmapProxy getDisplayElementBitmap(IDisplayElementProxy iObj) {
    IntPtr cPtr = NativeBindings.CSharp_IDisplayElementProxy_getDisplayElementBitmap(IDisplayElementProxy.GetHandle(iObj));
    IDisplayElementBitmapProxy ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementBitmapProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Instance shortcut to the static form, passing this wrapper.
  /// </summary>
  public IDisplayElementTextProxy getDisplayElementText() { return getDisplayElementText(this); }

  public IDisplayElementBitmapProxy getDisplayElementBitmap() { return getDisplayElementBitmap(this); }

}

}
