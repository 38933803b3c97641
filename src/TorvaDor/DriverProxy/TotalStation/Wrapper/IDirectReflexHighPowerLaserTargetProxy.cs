/*
 * Wraps a native direct-reflex high-power laser target and adds one query, the laser offset, to
 * the laser-pointer members inherited from IDirectReflexTargetProxy. It stores its own native
 * pointer while the base holds the upcast one. Dispose deletes the native object here when owned,
 * before base.Dispose clears the inherited pointers.
 */
using CalibrationBridge;
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IDirectReflexHighPowerLaserTargetProxy : IDirectReflexTargetProxy {
  private HandleRef swigCPtr;

  internal IDirectReflexHighPowerLaserTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IDirectReflexHighPowerLaserTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IDirectReflexHighPowerLaserTargetProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }

    return new HandleRef(null, IntPtr.Zero);
  }

  ~IDirectReflexHighPowerLaserTargetProxy() {
    Dispose();
  }
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IDirectReflexHighPowerLaserTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDirectReflexHighPowerLaserTargetProxy)
      equal = (((IDirectReflexHighPowerLaserTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int, so distinct wrappers can share a hash; Equals still
    // compares full addresses.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Returns the value native code reports, with no conversion on this side.
  /// </summary>
  public virtual double getLaserOffset() {
    double ret = NativeBindings.CSharp_IDirectReflexHighPowerLaserTargetProxy_getLaserOffset(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
