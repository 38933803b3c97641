/*
 * Exposes a native SSI display interface to managed code: button listeners, supported element and
 * button types, creating display elements, updating or clearing the display, and illumination.
 * Each method passes the native pointer to a native entry point, wraps any returned pointer, and
 * rethrows an exception the native layer recorded. An instance comes either from the static
 * getSsiDisplayBeta lookup on a generic interface object or from the internal constructor.
 * Disposal releases this wrapper's pointer first and then lets the base class clear its own.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using TorvaDor.DriverProxy.Common.Wrapper;
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISsiDisplayBetaProxy : ISsiInterfaceProxy {
  /// <summary>
  /// The derived native address; the base class keeps the upcast address separately.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, so base methods see the base part of the same native
  /// object.
  /// </summary>
  internal ISsiDisplayBetaProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiDisplayBetaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef toHandleRef(ISsiDisplayBetaProxy obj) {
    // Null maps to a zero pointer for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiDisplayBetaProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited and cleared here, so the later base.Dispose finds it false and
        // does not delete the native object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiDisplayBetaProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs inside the lock after this pointer is cleared, so the base can drop its own pointer
      // as well.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equal only when both wrappers hold the same derived native address.
    if (obj is ISsiDisplayBetaProxy)
      equal = (((ISsiDisplayBetaProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual IButtonListenerProxy getDefaultButtonListener() {
    // The returned listener is wrapped with false, so disposing it never deletes the native
    // default listener.
    IButtonListenerProxy ret = new IButtonListenerProxy(NativeBindings.ISsiDisplayBetaProxy_getDefaultButtonListener(swigCPtr), false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setButtonListener(IButtonListenerProxy listener) {
    // A null listener is sent as a zero pointer.
    NativeBindings.ISsiDisplayBetaProxy_setButtonListener(swigCPtr, IButtonListenerProxy.GetHandle(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual DisplayElementTypeVector listSupportedElementTypes() {
    // The vector wrapper owns its native copy and frees it on Dispose.
    DisplayElementTypeVector ret = new DisplayElementTypeVector(NativeBindings.ISsiDisplayBetaProxy_listSupportedElementTypes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(DisplayElementTypeProxy type) {
    // The enum crosses the boundary as its integer value.
    bool ret = NativeBindings.ISsiDisplayBetaProxy_isSupported(swigCPtr, (int)type);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual ButtonTypeVector listSupportedButtonTypes() {
    ButtonTypeVector ret = new ButtonTypeVector(NativeBindings.ISsiDisplayBetaProxy_listSupportedButtonTypes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(ButtonTypeProxy type) {
    // A distinct native entry point serves the button-type overload of isSupported.
    bool ret = NativeBindings.ISsiDisplayBetaProxy_isSupported__SWIG_0(swigCPtr, (int)type);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual IDisplayElementProxy createDisplayElement(DisplayElementTypeProxy type) {
    IntPtr cPtr = NativeBindings.ISsiDisplayBetaProxy_createDisplayElement(swigCPtr, (int)type);
    // A zero pointer becomes null; otherwise the caller owns the new element and disposing it
    // deletes the native element.
    IDisplayElementProxy ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementProxy(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void updateDisplay(DisplayElementVector displayElements) {
    // The elements go to native code as a single vector handle.
    NativeBindings.ISsiDisplayBetaProxy_updateDisplay(swigCPtr, DisplayElementVector.GetHandle(displayElements));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void clearDisplay() {
    NativeBindings.ISsiDisplayBetaProxy_clearDisplay(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual bool getIllumination() {
    bool ret = NativeBindings.ISsiDisplayBetaProxy_getIllumination(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setIllumination(bool on) {
    NativeBindings.ISsiDisplayBetaProxy_setIllumination(swigCPtr, on);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiDisplayBetaProxy getSsiDisplayBeta(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBindings.ISsiDisplayBetaProxy_getSsiDisplayBeta(ISsiInterfaceProxy.getCPtr(iObj));
    // Zero means the interface object does not provide this display interface, so the result is
    // null; a found interface is wrapped without ownership.
    ISsiDisplayBetaProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiDisplayBetaProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
