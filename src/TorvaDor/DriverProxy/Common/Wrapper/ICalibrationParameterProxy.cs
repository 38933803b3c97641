/*
 * Wraps a native calibration parameter, reporting its type and offering static lookups that fetch
 * a related ignore-warning or report-file-path object for a given parameter. Each lookup passes
 * that parameter's pointer to the native side and turns a zero result into null. The returned
 * proxies are created as non-owners, so disposing them never deletes the native object; deletion
 * happens only through an owning proxy, such as one from createParameter.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICalibrationParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, so proxies made separately around the same pointer compare
  /// equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationParameterProxy)
      equal = ((ICalibrationParameterProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationParameterTypeProxy getCalibrationParameterType() {
    CalibrationParameterTypeProxy ret = (CalibrationParameterTypeProxy)TorvaDorCommonPINVOKE.ICalibrationParameterProxy_getCalibrationParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null iObj reaches the native side as a zero handle; the result is null when the native call
  /// returns a zero pointer and otherwise a non-owning proxy.
  /// </summary>
  public static ICalibrationParameterIgnoreWarningProxy getCalibrationParameterIgnoreWarning(ICalibrationParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationParameterProxy_getCalibrationParameterIgnoreWarning(ICalibrationParameterProxy.getCPtr(iObj));
    ICalibrationParameterIgnoreWarningProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationParameterIgnoreWarningProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ICalibrationParameterReportFilePathProxy getCalibrationParameterReportFilePath(ICalibrationParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationParameterProxy_getCalibrationParameterReportFilePath(ICalibrationParameterProxy.getCPtr(iObj));
    // Same lookup pattern as the ignore-warning case, and the pending-error check runs after the
    // proxy is built, so a failure discards it.
    ICalibrationParameterReportFilePathProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationParameterReportFilePathProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
