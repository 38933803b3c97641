/*
 * Wraps a native long-range finelock prism target. It adds no methods of its own, only the handle
 * bookkeeping needed to sit under IPrismFinelockTargetProxy. The constructor gives the base an
 * upcast pointer, Equals compares native addresses, and Dispose deletes this level's object when
 * owned before running base.Dispose().
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class IPrismFinelockLongRangeTargetProxy : IPrismFinelockTargetProxy {
  private HandleRef swigCPtr;

  internal IPrismFinelockLongRangeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IPrismFinelockLongRangeTargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IPrismFinelockLongRangeTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismFinelockLongRangeTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is inherited, so the base Dispose that follows reads it already cleared.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IPrismFinelockLongRangeTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrismFinelockLongRangeTargetProxy)
      equal = (((IPrismFinelockLongRangeTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}
}
