/*
 * Wraps a native passive-target object and adds nothing beyond lifetime and identity handling to
 * what the base proxy offers. The constructor gives the base an upcast copy of the native pointer
 * and keeps the raw pointer in swigCPtr, so each inheritance level holds its own handle. Dispose
 * frees this level's native object only when it owns it, clears the handle, then lets the base
 * release its own.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IBrimeto360PassiveTargetProxy : IPrismAdvancedTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimeto360PassiveTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IBrimeto360PassiveTargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IBrimeto360PassiveTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimeto360PassiveTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IBrimeto360PassiveTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrimeto360PassiveTargetProxy)
      equal = (((IBrimeto360PassiveTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Drops the upper 32 bits of the handle, so 0x100000010 hashes to 0x10; wrappers that are
    // equal by handle still hash alike.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}

}
