/*
 * Wraps a native low-power laser runtime record in a proxy derived from ILongServiceInfo, adding
 * only lifetime and identity handling. The constructor gives the base an upcast pointer and keeps
 * its own handle. Dispose deletes the native object only when owned, zeroes the handle, then
 * disposes the base.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class ILaserLowPowerRuntimeInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;
  internal ILaserLowPowerRuntimeInfoProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ILaserLowPowerRuntimeInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ILaserLowPowerRuntimeInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserLowPowerRuntimeInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ILaserLowPowerRuntimeInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserLowPowerRuntimeInfoProxy) {
      // Proxies are equal exactly when they wrap the same native address, so after Dispose any two
      // disposed instances compare equal.
      equal = (((ILaserLowPowerRuntimeInfoProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}

}
