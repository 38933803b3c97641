/*
 * Wraps a native calibration-requirement object and reports its type; Dispose or the finalizer
 * deletes the native object only when this wrapper owns it.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class ICalibrationRequirementProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICalibrationRequirementProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which native code sees as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ICalibrationRequirementProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationRequirementProxy() {
    Dispose();
  }

  /// <summary>
  /// The handle is cleared even when the wrapper did not own the object, so later calls through it
  /// pass a null pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationRequirementProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationRequirementProxy)
      equal = (((ICalibrationRequirementProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Casts the native accessor's result, then rethrows any exception the native call recorded
  /// before returning it.
  /// </summary>
  public virtual CalibrationRequirementTypeProxy getType() {
      CalibrationRequirementTypeProxy ret = (CalibrationRequirementTypeProxy)TorvaDorCommonPINVOKE.ICalibrationRequirementProxy_getType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
