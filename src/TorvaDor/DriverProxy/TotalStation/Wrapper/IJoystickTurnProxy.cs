/*
 * Base proxy for a native joystick turn. It holds the native handle and the ownership flag that
 * derived proxies check and clear in their own Dispose methods. It reports the turn type and
 * offers static conversions to the variable-direction and preset-direction forms. Each conversion
 * returns null when the native side returns a zero pointer. Otherwise it returns a non-owning
 * wrapper, so disposing the result leaves the native object in place.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IJoystickTurnProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This flag is protected so subclasses can read and clear it. True means this proxy deletes the
  /// native object on Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal IJoystickTurnProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IJoystickTurnProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IJoystickTurnProxy() {
    Dispose();
  }

  /// <summary>
  /// As the root of the hierarchy, this Dispose has no base to call. Subclasses run it last, after
  /// releasing their own handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IJoystickTurnProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IJoystickTurnProxy) {
      equal = (((IJoystickTurnProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native int is cast to the enum unchecked, so an unrecognised kind arrives as an unnamed
  /// JoystickTurnTypeProxy value.
  /// </summary>
  public virtual JoystickTurnTypeProxy getJoystickTurnType() {
    JoystickTurnTypeProxy ret = (JoystickTurnTypeProxy)NativeBindings.IJoystickTurnProxy_getJoystickTurnType(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IJoystickTurnVariableDirectionProxy getJoystickTurnVariableDirection(IJoystickTurnProxy iObj) {
    // GetHandleRef turns a null iObj into a zero handle, so the native call receives a null
    // pointer instead of this line throwing.
    global::System.IntPtr cPtr = NativeBindings.IJoystickTurnProxy_getJoystickTurnVariableDirection(IJoystickTurnProxy.GetHandleRef(iObj));
    IJoystickTurnVariableDirectionProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IJoystickTurnVariableDirectionProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IJoystickTurnPresetDirectionProxy getJoystickTurnPresetDirection(IJoystickTurnProxy iObj) {
    global::System.IntPtr cPtr = NativeBindings.IJoystickTurnProxy_getJoystickTurnPresetDirection(IJoystickTurnProxy.GetHandleRef(iObj));
    IJoystickTurnPresetDirectionProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IJoystickTurnPresetDirectionProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
