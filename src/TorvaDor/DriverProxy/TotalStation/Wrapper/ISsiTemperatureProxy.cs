/*
 * Wraps a native object that reports one value, a temperature read as a double. It is obtained
 * from a base interface wrapper through getSsiTemperature. Disposal, equality and hashing all
 * follow the native handle kept in swigCPtr.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiTemperatureProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  internal ISsiTemperatureProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiTemperatureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ISsiTemperatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiTemperatureProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiTemperatureProxy(swigCPtr);
        }
        // After this reset, every native call made through this wrapper passes a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiTemperatureProxy) {
      equal = (((ISsiTemperatureProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getTemperature() {
    // The double is returned unchanged, with no unit conversion or caching here.
    double ret = NativeBindings.ISsiTemperatureProxy_getTemperature(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISsiTemperatureProxy getSsiTemperature(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBindings.ISsiTemperatureProxy_getSsiTemperature(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // Because this wrapper does not own the native object, disposing it never deletes it; a zero
    // pointer gives null.
    ISsiTemperatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiTemperatureProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
