/*
 * Wraps a native high-power laser runtime record in a proxy derived from ILongServiceInfo, adding
 * only lifetime and identity handling. The constructor gives the base an upcast pointer and keeps
 * its own handle. Dispose deletes the native object only when owned, zeroes the handle, then
 * disposes the base.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class ILaserHighPowerRuntimeInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;
  internal ILaserHighPowerRuntimeInfoProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ILaserHighPowerRuntimeInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ILaserHighPowerRuntimeInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserHighPowerRuntimeInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ILaserHighPowerRuntimeInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserHighPowerRuntimeInfoProxy) {
      equal = (((ILaserHighPowerRuntimeInfoProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // The address is truncated to int, so distinct handles may collide; Equals compares the full
    // handle.
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}

}
