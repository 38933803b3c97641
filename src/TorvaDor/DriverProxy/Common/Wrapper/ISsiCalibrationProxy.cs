/*
 * Wraps a native calibration interface. Managed code can ask which calibration type is active,
 * check whether a given type exists, list the supported ones, fetch one as a container and
 * register listeners for changes to the active type. Every method passes the stored native
 * pointer, with enum arguments cast to int, to TorvaDorCommonPINVOKE and then rethrows any
 * exception the native call left pending. getSsiCalibration obtains a non-owning wrapper from a
 * generic ISsiInterfaceProxy. Dispose deletes the native object only for wrappers created as
 * owners.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiCalibrationProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted to the interface base type, while this class keeps
  /// the original one. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public ISsiCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Two wrappers count as equal when they point to the same native object, even if they were
  /// created separately. Null or any other type gives false.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiCalibrationProxy) {
      equal = (((ISsiCalibrationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // The hash comes from the native address, so equal wrappers hash alike. On 64-bit the cast
    // keeps only the low 32 bits, so address 0x100000010 hashes to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationTypeProxy getActiveCalibrationType() {
    CalibrationTypeProxy ret = (CalibrationTypeProxy)TorvaDorCommonPINVOKE.ISsiCalibrationProxy_getActiveCalibrationType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasCalibration(CalibrationTypeProxy calibrationType) {
    bool ret = TorvaDorCommonPINVOKE.ISsiCalibrationProxy_hasCalibration(swigCPtr, (int)calibrationType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CalibrationContainerVector listSupportedCalibrations() {
    // Passing true makes the caller the owner of the returned vector, which holds the native list.
    CalibrationContainerVector ret = new CalibrationContainerVector(TorvaDorCommonPINVOKE.ISsiCalibrationProxy_listSupportedCalibrations(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICalibrationContainerProxy getCalibration(CalibrationTypeProxy calibrationType) {
    // Unlike the lookups that check for a zero pointer, this always returns a wrapper and never
    // null, and the wrapper does not own the container.
    ICalibrationContainerProxy ret = new ICalibrationContainerProxy(TorvaDorCommonPINVOKE.ISsiCalibrationProxy_getCalibration(swigCPtr, (int)calibrationType), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void addActiveCalibrationChangeListener(IActiveCalibrationChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiCalibrationProxy_addActiveCalibrationChangeListener(swigCPtr, IActiveCalibrationChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeActiveCalibrationChangeListener(IActiveCalibrationChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiCalibrationProxy_removeActiveCalibrationChangeListener(swigCPtr, IActiveCalibrationChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public static ISsiCalibrationProxy getSsiCalibration(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiCalibrationProxy_getSsiCalibration(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiCalibrationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
