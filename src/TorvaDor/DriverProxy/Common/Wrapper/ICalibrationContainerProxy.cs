/*
 * Wraps a native calibration container so managed callers can read or replace its steps, register
 * step-change listeners, create and query parameters and requirements, and run the calibration.
 * Every method passes the held pointer into one native call and then throws any error that call
 * left pending, so no result is returned after a native failure. Returned vectors and created
 * parameters are owned by the caller and freed on their disposal, while a requirement is only a
 * borrowed view. Disposal frees the native container only when this proxy owns it.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native container; it is cleared on the first
  /// delete, so later calls make no native delete.
  /// </summary>
  protected bool swigCMemOwn;

  public ICalibrationContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Both the finalizer and explicit calls come through here, and the zero-handle check makes
    // repeated calls skip the native delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two proxies are equal when they hold the same native address, even when they are separate
  /// managed objects.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationContainerProxy)
      equal = ((ICalibrationContainerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is truncated to int, so different addresses can share a hash code, while
    // equal addresses always do.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ICalibrationStepVector getSteps() {
    // The vector proxy is created as owner, so disposing it frees the native vector it wraps.
    ICalibrationStepVector ret = new ICalibrationStepVector(TorvaDorCommonPINVOKE.ICalibrationContainerProxy_getSteps(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setSteps(ICalibrationStepVector steps) {
    // A null steps argument reaches the native side as a zero handle.
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_setSteps(swigCPtr, ICalibrationStepVector.getCPtr(steps));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addCalibrationStepChangedListener(ICalibrationStepChangedListenerProxy listener) {
    // Only the native pointer is handed over; this proxy stores no managed reference to the
    // listener.
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_addCalibrationStepChangedListener(swigCPtr, ICalibrationStepChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCalibrationStepChangedListener(ICalibrationStepChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_removeCalibrationStepChangedListener(swigCPtr, ICalibrationStepChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CalibrationTypeProxy getType() {
    CalibrationTypeProxy ret = (CalibrationTypeProxy)TorvaDorCommonPINVOKE.ICalibrationContainerProxy_getType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void runCalibrationBlocking(ICalibrationParameterVector parameters) {
    // Control returns only when the native call returns.
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_runCalibrationBlocking(swigCPtr, ICalibrationParameterVector.getCPtr(parameters));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onCalibrationStepChanged(ICalibrationStepProxy step) {
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_onCalibrationStepChanged(swigCPtr, ICalibrationStepProxy.getCPtr(step));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ICalibrationParameterProxy createParameter(CalibrationParameterTypeProxy parameterType) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationContainerProxy_createParameter(swigCPtr, (int)parameterType);
    // A zero pointer from the native side yields null; otherwise the caller owns the new
    // parameter.
    ICalibrationParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationParameterProxy(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CalibrationParameterTypeVector listSupportedCalibrationParameterTypes() {
    CalibrationParameterTypeVector ret = new CalibrationParameterTypeVector(TorvaDorCommonPINVOKE.ICalibrationContainerProxy_listSupportedCalibrationParameterTypes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(CalibrationParameterTypeProxy type) {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationContainerProxy_isSupported(swigCPtr, (int)type);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICalibrationRequirementProxy getCalibrationRequirement(CalibrationRequirementTypeProxy type) {
    // Created as non-owning, so disposing the returned proxy clears its handle without deleting
    // the native requirement; a zero pointer still produces a proxy rather than null.
    ICalibrationRequirementProxy ret = new ICalibrationRequirementProxy(TorvaDorCommonPINVOKE.ICalibrationContainerProxy_getCalibrationRequirement(swigCPtr, (int)type), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CalibrationRequirementTypeVector listSupportedCalibrationRequirementTypes() {
    CalibrationRequirementTypeVector ret = new CalibrationRequirementTypeVector(TorvaDorCommonPINVOKE.ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
