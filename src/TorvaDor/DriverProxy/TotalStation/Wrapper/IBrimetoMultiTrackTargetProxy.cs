/*
 * Wraps a native ID-checking target and forwards get, set, list and query of its check-ID mode,
 * using its own mode enum and vector types. Modes cross as plain ints and results are converted
 * back. Every call checks the pending-exception state right after returning, so a native failure
 * becomes a managed throw.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IBrimetoMultiTrackTargetProxy : IPrismIdTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimetoMultiTrackTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IBrimetoMultiTrackTargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IBrimetoMultiTrackTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimetoMultiTrackTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IBrimetoMultiTrackTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrimetoMultiTrackTargetProxy)
      equal = (((IBrimetoMultiTrackTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }


  public virtual BrimetoMultiTrackCheckIdModeProxy getCheckIdMode() {
    // The native side returns the mode as an int, and the cast below accepts any value without
    // checking that it is a defined member.
    int ret = NativeBindings.CSharp_IBrimetoMultiTrackTargetProxy_getCheckIdMode(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (BrimetoMultiTrackCheckIdModeProxy)ret;
  }

  public virtual void setCheckIdMode(BrimetoMultiTrackCheckIdModeProxy idMode) {
    // The mode crosses as its integer value, so the managed enum's numbers must match the native
    // ones.
    NativeBindings.CSharp_IBrimetoMultiTrackTargetProxy_setCheckIdMode(swigCPtr, (int)idMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual BrimetoMultiTrackCheckIdModeVector listSupportedCheckIdModes() {
    // The vector wrapper takes ownership; disposing it releases the native list at once instead of
    // waiting for finalization.
    BrimetoMultiTrackCheckIdModeVector ret = new BrimetoMultiTrackCheckIdModeVector(NativeBindings.CSharp_IBrimetoMultiTrackTargetProxy_listSupportedCheckIdModes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isCheckIdModeSupported(BrimetoMultiTrackCheckIdModeProxy checkIdMode) {
    // Asks the native side directly instead of searching listSupportedCheckIdModes, so no vector
    // is allocated.
    bool ret = NativeBindings.CSharp_IBrimetoMultiTrackTargetProxy_isCheckIdModeSupported(swigCPtr, (int)checkIdMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
