/*
 * Wraps a native target object in a disposable proxy derived from IPrismAdvancedTargetProxy,
 * adding only lifetime and identity handling. The constructor hands an upcast pointer to the base
 * and keeps its own handle for deletion. Dispose deletes the native object only when this proxy
 * owns it, zeroes the handle, then disposes the base.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IInstrumentTargetProxy : IPrismAdvancedTargetProxy {
  private HandleRef swigCPtr;
  internal IInstrumentTargetProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IInstrumentTarget_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IInstrumentTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInstrumentTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IInstrumentTarget(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality is by native address. An object that is not an IInstrumentTargetProxy is never
    // equal, even if it wraps the same native object.
    if (obj is IInstrumentTargetProxy) {
      equal = (((IInstrumentTargetProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}

}
