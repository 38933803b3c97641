/*
 * Wraps a native machine-control target whose position is exchanged as spherical angles.
 * setPosition hands the native side only the angles object's pointer. getPosition wraps a new
 * native result that the caller then owns. Both methods rethrow any exception the native call left
 * pending.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IBrimetoMultiTrackMachineControlSwitchToTargetProxy : IBrimetoMultiTrackMachineControlTargetProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer as converted by the upcast entry point, while this class keeps
  /// the unconverted one for its own native calls.
  /// </summary>
  internal IBrimetoMultiTrackMachineControlSwitchToTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IBrimetoMultiTrackMachineControlSwitchToTargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IBrimetoMultiTrackMachineControlSwitchToTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimetoMultiTrackMachineControlSwitchToTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IBrimetoMultiTrackMachineControlSwitchToTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrimetoMultiTrackMachineControlSwitchToTargetProxy)
      equal = (((IBrimetoMultiTrackMachineControlSwitchToTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }


  public virtual void setPosition(TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy angles) {
    // Only the native pointer behind angles crosses over; the managed angles object and its
    // ownership stay with the caller.
    NativeBindings.CSharp_IBrimetoMultiTrackMachineControlSwitchToTargetProxy_setPosition(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy.getCPtr(angles));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy getPosition() {
    // Ownership is true, so the returned angles wrapper frees the native result when it is
    // disposed or finalized, independently of this target.
    TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeBindings.CSharp_IBrimetoMultiTrackMachineControlSwitchToTargetProxy_getPosition(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
