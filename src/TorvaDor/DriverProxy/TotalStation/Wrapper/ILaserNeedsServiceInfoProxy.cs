/*
 * Wraps a native laser needs-service record in a proxy derived from IBoolServiceInfo, adding only
 * lifetime and identity handling. The constructor hands an upcast pointer to the base and keeps
 * its own handle. Dispose deletes the native object only when owned, zeroes the handle, then
 * disposes the base.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class ILaserNeedsServiceInfoProxy : IBoolServiceInfo {
  private HandleRef swigCPtr;
  internal ILaserNeedsServiceInfoProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ILaserNeedsServiceInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ILaserNeedsServiceInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, so an owned native object not disposed explicitly is
  /// still deleted when collected.
  /// </summary>
  ~ILaserNeedsServiceInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ILaserNeedsServiceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserNeedsServiceInfoProxy) {
      equal = (((ILaserNeedsServiceInfoProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}

}
