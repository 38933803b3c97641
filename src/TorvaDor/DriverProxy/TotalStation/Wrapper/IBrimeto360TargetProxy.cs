/*
 * Wraps a native target that supports ID checking and forwards the check-ID mode calls to it.
 * Every method passes swigCPtr to a NativeBindings entry point. After the call returns, it
 * rethrows any exception the native side recorded, so failures surface as managed exceptions.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IBrimeto360TargetProxy : IPrismIdTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimeto360TargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IBrimeto360TargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IBrimeto360TargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimeto360TargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the native delete, so a repeated Dispose cannot free the same
        // native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IBrimeto360TargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrimeto360TargetProxy)
      equal = (((IBrimeto360TargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }


  public virtual Brimeto360CheckIdModeProxy getCheckIdMode() {
    int ret = NativeBindings.CSharp_IBrimeto360TargetProxy_getCheckIdMode(swigCPtr);
    // The check runs before the result is converted, so a failed native call throws instead of
    // returning a meaningless mode.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    // The enum cast does no range check: any integer the native side returns becomes a mode value,
    // named or not.
    return (Brimeto360CheckIdModeProxy)ret;
  }

  public virtual void setCheckIdMode(Brimeto360CheckIdModeProxy idMode) {
    NativeBindings.CSharp_IBrimeto360TargetProxy_setCheckIdMode(swigCPtr, (int)idMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual Brimeto360CheckIdModeVector listSupportedCheckIdModes() {
    // The wrapper is created with ownership true, so the caller owns the returned vector, and
    // disposing it frees the native list.
    Brimeto360CheckIdModeVector ret = new Brimeto360CheckIdModeVector(NativeBindings.CSharp_IBrimeto360TargetProxy_listSupportedCheckIdModes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isCheckIdModeSupported(Brimeto360CheckIdModeProxy checkIdMode) {
    bool ret = NativeBindings.CSharp_IBrimeto360TargetProxy_isCheckIdModeSupported(swigCPtr, (int)checkIdMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
