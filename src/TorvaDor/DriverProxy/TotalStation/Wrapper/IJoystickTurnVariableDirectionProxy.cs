/*
 * Wraps a native joystick turn of the variable kind so C# code can read and set its horizontal and
 * vertical speeds and read their limit. The constructor hands the upcast pointer to the base and
 * keeps the derived pointer for its own native calls. Every accessor calls the native binding,
 * then rethrows any stored native error before returning.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Joystick turn with separate horizontal and vertical speeds.
/// </summary>
public class IJoystickTurnVariableDirectionProxy : IJoystickTurnProxy {
  /// <summary>
  /// Derived-type pointer, kept apart from the base's handle because the upcast address may differ.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// cMemoryOwn sets the base's swigCMemOwn; views from
  /// IJoystickTurnProxy.getJoystickTurnVariableDirection pass false.
  /// </summary>
  internal IJoystickTurnVariableDirectionProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IJoystickTurnVariableDirection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so the native side receives a null pointer.
  /// </summary>
  internal static HandleRef GetHandleRef(IJoystickTurnVariableDirectionProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IJoystickTurnVariableDirectionProxy() {
    Dispose();
  }

  /// <summary>
  /// Frees this level first, then the base level; each level zeroes its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clearing the flag first means base.Dispose then sees false and does not delete the same
        // object through the base type.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IJoystickTurnVariableDirection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // A base-typed IJoystickTurnProxy wrapping the same object compares unequal here. After
    // Dispose the handle is zero, so two disposed wrappers compare equal.
    if (obj is IJoystickTurnVariableDirectionProxy) {
      equal = (((IJoystickTurnVariableDirectionProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalSpeed() {
    double ret = NativeBindings.IJoystickTurnVariableDirection_getHorizontalSpeed(swigCPtr);
    // The native call stores errors rather than throwing, so each call checks afterwards.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Not clamped here; getMaximumSpeed gives the limit and native rejection is rethrown.
  /// </summary>
  public virtual void setHorizontalSpeed(double speed) {
    NativeBindings.IJoystickTurnVariableDirection_setHorizontalSpeed(swigCPtr, speed);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getVerticalSpeed() {
    double ret = NativeBindings.IJoystickTurnVariableDirection_getVerticalSpeed(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same rules as the horizontal speed.
  /// </summary>
  public virtual void setVerticalSpeed(double speed) {
    NativeBindings.IJoystickTurnVariableDirection_setVerticalSpeed(swigCPtr, speed);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// One limit serves both the horizontal and the vertical setter.
  /// </summary>
  public virtual double getMaximumSpeed() {
    double ret = NativeBindings.IJoystickTurnVariableDirection_getMaximumSpeed(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
