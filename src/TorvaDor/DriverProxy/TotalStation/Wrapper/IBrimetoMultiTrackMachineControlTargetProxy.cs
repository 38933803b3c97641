/*
 * Serves as the managed base for machine-control target wrappers such as the switch-to one, adding
 * only lifetime and identity handling over the ID-target proxy. Its swigCPtr is private, so each
 * derived wrapper keeps its own pointer and its own Dispose. That Dispose chains down here before
 * reaching the base.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IBrimetoMultiTrackMachineControlTargetProxy : IPrismIdTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimetoMultiTrackMachineControlTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IBrimetoMultiTrackMachineControlTargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a missing target reaches native code as a null
  /// pointer instead of throwing here.
  /// </summary>
  internal static HandleRef GetCPtr(IBrimetoMultiTrackMachineControlTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimetoMultiTrackMachineControlTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IBrimetoMultiTrackMachineControlTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrimetoMultiTrackMachineControlTargetProxy)
      equal = (((IBrimetoMultiTrackMachineControlTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}

}
