/*
 * Managed wrapper that holds a native IBridgePowerStatePropertyProxy pointer over
 * IBatteryStateBridgeProperty. The base gets the upcast pointer, and Dispose frees the native
 * object once, when owned, before letting the base clean up.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBridgePowerStatePropertyProxy : IBatteryStateBridgeProperty {
  private HandleRef swigCPtr;

  public IBridgePowerStatePropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBridgePowerStatePropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBridgePowerStatePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBridgePowerStatePropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBridgePowerStatePropertyProxy(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls, the finalizer's included, skip the delete,
        // so the native object is freed at most once.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBridgePowerStatePropertyProxy)
        equal = (((IBridgePowerStatePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the address to 32 bits, so distinct pointers can share a hash while Equals still
    // tells them apart.
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
