/*
 * Wraps the trunnion-axis-error calibration as a subtype of the common calibration container
 * proxy: the base is built from the native upcast pointer, while this class keeps the original
 * pointer for its own calls and deletion.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITrunnionAxisErrorCalibrationProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base receives the upcast pointer and the ownership flag; the swigCMemOwn read in Dispose
  /// belongs to the base.
  /// </summary>
  internal ITrunnionAxisErrorCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ITrunnionAxisErrorCalibration_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getHandleRef(ITrunnionAxisErrorCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITrunnionAxisErrorCalibrationProxy() {
    Dispose ();
  }

  /// <summary>
  /// Deletes through the derived native destructor when owned and clears the shared flag before
  /// base.Dispose runs under the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ITrunnionAxisErrorCalibration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITrunnionAxisErrorCalibrationProxy)
      equal = (((ITrunnionAxisErrorCalibrationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Downcast helper: a zero result from the native lookup yields null, otherwise a non-owning
  /// wrapper.
  /// </summary>
  public static ITrunnionAxisErrorCalibrationProxy getTrunnionAxisErrorCalibration(global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = NativeBindings.ITrunnionAxisErrorCalibration_getTrunnionAxisErrorCalibration(global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    ITrunnionAxisErrorCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrunnionAxisErrorCalibrationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
