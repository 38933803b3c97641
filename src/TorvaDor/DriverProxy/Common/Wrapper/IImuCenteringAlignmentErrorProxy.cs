/*
 * Wraps a native calibration result that carries yaw, pitch and roll values, and adds two static
 * lookups that reach it from an instrument error or from a calibration result. The constructor
 * splits the pointer between this class and its base. Dispose deletes through this class's pointer
 * first and then lets the base clear its own handle. Each native call is followed by a check that
 * rethrows pending native errors.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IImuCenteringAlignmentErrorProxy : ICalibrationResultProxy {
  private HandleRef swigCPtr;

  public IImuCenteringAlignmentErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IImuCenteringAlignmentErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImuCenteringAlignmentErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImuCenteringAlignmentErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IImuCenteringAlignmentErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImuCenteringAlignmentErrorProxy) {
      equal = ((IImuCenteringAlignmentErrorProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Yaw, pitch and roll are each fetched by a separate native call, so reading all three crosses
  /// into native code three times.
  /// </summary>
  public virtual double getYaw() {
    double ret = TorvaDorCommonPINVOKE.IImuCenteringAlignmentErrorProxy_getYaw(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getPitch() {
    double ret = TorvaDorCommonPINVOKE.IImuCenteringAlignmentErrorProxy_getPitch(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getRoll() {
    double ret = TorvaDorCommonPINVOKE.IImuCenteringAlignmentErrorProxy_getRoll(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload is chosen at compile time from the static type of the argument, and this one
  /// passes the handle through IInstrumentErrorProxy.getCPtr. A zero native result gives null, and
  /// a found result is wrapped without ownership.
  /// </summary>
  public static IImuCenteringAlignmentErrorProxy getImuCenteringAlignmentError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IImuCenteringAlignmentErrorProxy_getImuCenteringAlignmentError__SWIG_0(IInstrumentErrorProxy.getCPtr(iObj));
    IImuCenteringAlignmentErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IImuCenteringAlignmentErrorProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup, starting from a calibration result. The returned wrapper has ownership false, so
  /// disposing it leaves the native object in place.
  /// </summary>
  public static IImuCenteringAlignmentErrorProxy getImuCenteringAlignmentError(ICalibrationResultProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IImuCenteringAlignmentErrorProxy_getImuCenteringAlignmentError__SWIG_1(ICalibrationResultProxy.getCPtr(iObj));
    IImuCenteringAlignmentErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IImuCenteringAlignmentErrorProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
