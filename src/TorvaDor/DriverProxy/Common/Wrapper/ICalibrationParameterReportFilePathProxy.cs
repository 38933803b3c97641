/*
 * Wraps a native calibration parameter holding a report file path, exposing its parameter type and
 * a getter and setter for the path. Each accessor makes one native call with the held pointer and
 * rethrows any error the native side left pending, discarding any value it returned. Proxies
 * obtained through ICalibrationParameterProxy.getCalibrationParameterReportFilePath are
 * non-owning, so their disposal only clears the handle.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationParameterReportFilePathProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICalibrationParameterReportFilePathProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationParameterReportFilePathProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationParameterReportFilePathProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationParameterReportFilePathProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationParameterReportFilePathProxy)
      equal = ((ICalibrationParameterReportFilePathProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  /// <summary>
  /// The address is cast to int, keeping only its low 32 bits, so for example addresses 0x100000010
  /// and 0x10 hash alike while Equals still tells them apart.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationParameterTypeProxy getCalibrationParameterType() {
    CalibrationParameterTypeProxy ret = (CalibrationParameterTypeProxy)TorvaDorCommonPINVOKE.ICalibrationParameterReportFilePathProxy_getCalibrationParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getReportFilePath() {
    string ret = TorvaDorCommonPINVOKE.ICalibrationParameterReportFilePathProxy_getReportFilePath(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setReportFilePath(string path) {
    // The path is passed as given, with no managed check for null or empty.
    TorvaDorCommonPINVOKE.ICalibrationParameterReportFilePathProxy_setReportFilePath(swigCPtr, path);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
