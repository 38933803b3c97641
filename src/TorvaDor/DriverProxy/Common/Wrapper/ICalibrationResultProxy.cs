/*
 * Wraps a native calibration-result object and reports which kind of result it holds; ownership
 * decides whether disposal deletes the native object.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class ICalibrationResultProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICalibrationResultProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which native code sees as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ICalibrationResultProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultProxy() {
    Dispose();
  }

  /// <summary>
  /// Only an owning wrapper deletes the native object; a second call finds the handle zeroed and
  /// skips the deletion.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationResultProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationResultProxy)
      equal = (((ICalibrationResultProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Casts the native accessor's result, then rethrows any exception recorded by the native call
  /// before returning it.
  /// </summary>
  public virtual CalibrationResultTypeProxy getCalibrationResultType() {
      CalibrationResultTypeProxy ret = (CalibrationResultTypeProxy)TorvaDorCommonPINVOKE.ICalibrationResultProxy_getCalibrationResultType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
