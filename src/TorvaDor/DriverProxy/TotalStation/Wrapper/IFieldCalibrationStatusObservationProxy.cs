/*
 * Reads the field calibration status reported by a native observation. The wrapper sits under
 * ITSObservationProxy and keeps its own handle for the status call. The result of the native call
 * is cast to FieldCalibrationStatusProxy, and any pending native exception is thrown before it is
 * returned.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IFieldCalibrationStatusObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The raw pointer and the upcast pointer may differ, so each level keeps the one its native
  /// functions take.
  /// </summary>
  internal IFieldCalibrationStatusObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IFieldCalibrationStatusObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getFieldCalibrationStatusHandleRef(IFieldCalibrationStatusObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFieldCalibrationStatusObservationProxy () {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Only a nonzero handle is deleted or reset. Disposing a proxy that was already disposed
      // only suppresses finalization and calls the base again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IFieldCalibrationStatusObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFieldCalibrationStatusObservationProxy) {
      // Proxies of other types, or a null argument, are never equal, because the is test fails for
      // them.
      equal = (((IFieldCalibrationStatusObservationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual FieldCalibrationStatusProxy getFieldCalibrationStatus() {
    // The native return is converted by a plain cast, so the value is not range-checked on the
    // managed side.
    FieldCalibrationStatusProxy ret = (FieldCalibrationStatusProxy)NativeBindings.CSharp_IFieldCalibrationStatusObservationProxy_getFieldCalibrationStatus(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
