/*
 * Wraps one native servo-focus position-step parameter, exposing its current step and the step
 * bounds reported by the driver. The constructor gives the base wrapper the upcast pointer and
 * keeps the derived pointer here, and both refer to the same native object. Each getter and setter
 * calls the native binding through the derived handle and then throws any pending native error
 * before returning. Dispose deletes through the derived handle when owned and clears the shared
 * flag, so the base Dispose afterwards only zeroes its own handle.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Position-step parameter with a minimum and maximum reported by the driver.
/// </summary>
public class IServoFocusAdvancedParameterPositionStepProxy : IServoFocusAdvancedParameterProxy {
  private HandleRef swigCPtr;

  internal IServoFocusAdvancedParameterPositionStepProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterPositionStepProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    // The derived handle is set after the base constructor has already run with the upcast
    // pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IServoFocusAdvancedParameterPositionStepProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IServoFocusAdvancedParameterPositionStepProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zeroed handle skips the delete, so repeated Dispose calls free nothing but still reach
      // base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_IServoFocusAdvancedParameterPositionStepProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool b= false;
    if (obj is IServoFocusAdvancedParameterPositionStepProxy) {
       // Only derived pointers are compared, and the hash truncates that pointer, so equal
       // wrappers always hash alike.
       b = (((IServoFocusAdvancedParameterPositionStepProxy)obj).swigCPtr.Handle.ToInt64()==this.swigCPtr.Handle.ToInt64());
    }
    return b;
  }
  
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The bounds come from the driver at each call and are not cached here. Read them again before
  /// validating a step.
  /// </summary>
  public virtual int getMinimumPositionStep() {
    // After Dispose the handle is zero, so this call passes a null pointer to native code.
    int ret = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterPositionStepProxy_getMinimumPositionStep(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual int getMaximumPositionStep() {
    int ret = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterPositionStepProxy_getMaximumPositionStep(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Nothing here clamps the value to the minimum and maximum. An out-of-range step is handled only
  /// by the native side, which may report an error.
  /// </summary>
  public virtual void setPositionStep(int positionStep) {
    global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterPositionStepProxy_setPositionStep(swigCPtr, positionStep);
    // The error check follows the native call, so a rejected step surfaces here only after the
    // native side has handled it.
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual int getPositionStep() {
    int ret = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterPositionStepProxy_getPositionStep(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
