/*
 * Wraps a native servo-focus parameter that holds a distance in meters, as a subtype of
 * IServoFocusAdvancedParameterProxy. The getter and setter call NativeBindings with this class's
 * own handle. Each then rethrows any exception the native call left pending.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IServoFocusAdvancedParameterDistanceMetersProxy : IServoFocusAdvancedParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the converted pointer and the ownership flag. This class keeps the original
  /// cPtr.
  /// </summary>
  internal IServoFocusAdvancedParameterDistanceMetersProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterDistanceMetersProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IServoFocusAdvancedParameterDistanceMetersProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IServoFocusAdvancedParameterDistanceMetersProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag lives in the base, so clearing it here makes base.Dispose skip its own delete
        // and only zero its handle. The native object is therefore deleted once, through this
        // type's binding.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_IServoFocusAdvancedParameterDistanceMetersProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool b= false;
    if (obj is IServoFocusAdvancedParameterDistanceMetersProxy) {
       b = (((IServoFocusAdvancedParameterDistanceMetersProxy)obj).swigCPtr.Handle.ToInt64()==this.swigCPtr.Handle.ToInt64());
    }
    return b;
  }
  
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getDistanceMeters() {
    // The value is read from the native object on every call; nothing is cached in managed code.
    double ret = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterDistanceMetersProxy_getDistanceMeters(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setDistanceMeters(double distanceMeters) {
    // The managed side passes the value through without checking it. Any rejection by the native
    // call shows up as the exception thrown on the next line.
    global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterDistanceMetersProxy_setDistanceMeters(swigCPtr, distanceMeters);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
