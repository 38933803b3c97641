/*
 * Wraps a native calibration parameter that carries an ignore flag, giving managed code its
 * parameter type and a getter and setter for the flag. Each accessor makes one native call with
 * the held pointer and rethrows any error the native side left pending. Disposal deletes the
 * native parameter only when this proxy was created as its owner; proxies obtained through
 * ICalibrationParameterProxy.getCalibrationParameterIgnoreWarning are not owners.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationParameterIgnoreWarningProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICalibrationParameterIgnoreWarningProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationParameterIgnoreWarningProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationParameterIgnoreWarningProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag before the delete and zeroing the handle afterwards make a second
  /// call, such as the finalizer after an explicit Dispose, skip the native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationParameterIgnoreWarningProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationParameterIgnoreWarningProxy)
      equal = ((ICalibrationParameterIgnoreWarningProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationParameterTypeProxy getCalibrationParameterType() {
    // The native integer is cast to the enum without a range check, so a value with no named
    // member passes through unchanged.
    CalibrationParameterTypeProxy ret = (CalibrationParameterTypeProxy)TorvaDorCommonPINVOKE.ICalibrationParameterIgnoreWarningProxy_getCalibrationParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getIgnore() {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationParameterIgnoreWarningProxy_getIgnore(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setIgnore(bool ignore) {
    TorvaDorCommonPINVOKE.ICalibrationParameterIgnoreWarningProxy_setIgnore(swigCPtr, ignore);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
