/*
 * Wraps a native joystick turn that moves toward a preset direction, and exposes its direction
 * preset, speed and maximum speed through NativeBindings. It derives from IJoystickTurnProxy and
 * passes that base an upcast pointer, so the base's turn-type query acts on the same native
 * object. IJoystickTurnProxy.getJoystickTurnPresetDirection creates such proxies without
 * ownership. Each getter and setter checks PendingExceptionState after its native call and throws
 * any error recorded there.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IJoystickTurnPresetDirectionProxy : IJoystickTurnProxy {
  private HandleRef swigCPtr;
  internal IJoystickTurnPresetDirectionProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IJoystickTurnPresetDirection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IJoystickTurnPresetDirectionProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IJoystickTurnPresetDirectionProxy() {
    Dispose();
  }

  /// <summary>
  /// The native object is deleted only when this proxy owns it, and only after that is
  /// IJoystickTurnProxy.Dispose called to clear the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IJoystickTurnPresetDirection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IJoystickTurnPresetDirectionProxy) {
      equal = (((IJoystickTurnPresetDirectionProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual DirectionPresetProxy getDirectionPreset() {
    // The native int is cast to the enum unchecked, so a value with no named member arrives as an
    // unnamed DirectionPresetProxy value.
    DirectionPresetProxy ret = (DirectionPresetProxy)NativeBindings.IJoystickTurnPresetDirection_getDirectionPreset(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setDirectionPreset(DirectionPresetProxy directionPreset) {
    // The enum crosses to native code as its underlying int value.
    NativeBindings.IJoystickTurnPresetDirection_setDirectionPreset(swigCPtr, (int)directionPreset);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getSpeed() {
    double ret = NativeBindings.IJoystickTurnPresetDirection_getSpeed(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setSpeed(double speed) {
    // No check against getMaximumSpeed is made here. The value is passed unchanged, and any error
    // the native call records is thrown on the next line.
    NativeBindings.IJoystickTurnPresetDirection_setSpeed(swigCPtr, speed);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getMaximumSpeed() {
    double ret = NativeBindings.IJoystickTurnPresetDirection_getMaximumSpeed(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
