/*
 * Wraps a native step that carries calibration results. It follows the same pattern as the manual
 * step: an upcast pointer for the base, its own pointer for its calls, and a Dispose that chains
 * to the base. Results can be tested for by type, fetched one at a time, or fetched as a whole
 * vector.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {
public class ICalibrationStepResultProxy : ICalibrationStepProxy {
  private HandleRef swigCPtr;

  public ICalibrationStepResultProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ICalibrationStepResultProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationStepResultProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepResultProxy() {
    Dispose();
  }

   /// <summary>
   /// Clears the shared swigCMemOwn before base.Dispose runs, so only
   /// delete_ICalibrationStepResultProxy deletes an owned object.
   /// </summary>
   public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationStepResultProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ICalibrationStepResultProxy)
        equal = (((ICalibrationStepResultProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }
 
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The result type crosses as an int.
  /// </summary>
  public virtual bool hasCalibrationResult(CalibrationResultTypeProxy type) {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationStepResultProxy_hasCalibrationResult(swigCPtr, (int)type);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICalibrationResultProxy getCalibrationResult(CalibrationResultTypeProxy type) {
    // Wrapped without ownership and without a zero check, so this wrapper never deletes the native
    // result, and a zero address still produces a wrapper.
    ICalibrationResultProxy ret = new ICalibrationResultProxy(TorvaDorCommonPINVOKE.ICalibrationStepResultProxy_getCalibrationResult(swigCPtr, (int)type), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICalibrationResultVector getCalibrationResults() {
    // Wrapped with ownership, so disposing the returned vector deletes the native vector this call
    // produced.
    ICalibrationResultVector ret = new ICalibrationResultVector(TorvaDorCommonPINVOKE.ICalibrationStepResultProxy_getCalibrationResults(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
