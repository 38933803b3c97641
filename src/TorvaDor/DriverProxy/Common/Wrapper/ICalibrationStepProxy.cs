/*
 * Wraps a native calibration step. Each instance method passes this wrapper's native handle to a
 * TorvaDorCommonPINVOKE function and afterwards rethrows any exception the native side recorded.
 * Enum values cross as ints, and listeners and parameter vectors cross as native handles obtained
 * through their getCPtr. The static getCalibrationStep* helpers ask the native side for a
 * specialized view of a step and wrap the result without ownership. Derived wrappers keep their
 * own pointer and chain their Dispose into this one.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {
public class ICalibrationStepProxy : IDisposable {
  /// <summary>
  /// Native address as the base type; for derived wrappers it is the upcast address supplied by
  /// their constructor.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived Dispose methods can clear it before chaining here; that way only the
  /// most-derived delete runs for an owned object.
  /// </summary>
  protected bool swigCMemOwn;

  public ICalibrationStepProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null step yields a zero handle, so the static helpers pass a zero address for a null
  /// argument.
  /// </summary>
  public static HandleRef getCPtr(ICalibrationStepProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the virtual Dispose, so a derived wrapper's override runs first and then
  /// chains back here.
  /// </summary>
  ~ICalibrationStepProxy() {
    Dispose();
  }

   /// <summary>
   /// Once the handle is zero, later calls skip the native delete, so calling Dispose more than
   /// once is harmless.
   /// </summary>
   public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationStepProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The type test also accepts derived wrappers, and the comparison is between their base-type
  /// addresses.
  /// </summary>
  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ICalibrationStepProxy)
        equal = (((ICalibrationStepProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }
 
  /// <summary>
  /// Truncates the address to int; equal addresses give equal hashes, matching Equals.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Only the listener's native handle is passed, and a null listener becomes a zero address.
  /// </summary>
  public virtual void addCalibrationStateChangedListener(ICalibrationStateChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_addCalibrationStateChangedListener(swigCPtr, ICalibrationStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCalibrationStateChangedListener(ICalibrationStateChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_removeCalibrationStateChangedListener(swigCPtr, ICalibrationStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addCalibrationProgressListener(ICalibrationProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_addCalibrationProgressListener(swigCPtr, ICalibrationProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCalibrationProgressListener(ICalibrationProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_removeCalibrationProgressListener(swigCPtr, ICalibrationProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to CalibrationStateProxy without validation; setState does the reverse
  /// cast to int.
  /// </summary>
  public virtual CalibrationStateProxy getState() {
    int ret = TorvaDorCommonPINVOKE.ICalibrationStepProxy_getState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (CalibrationStateProxy)ret;
  }

  public virtual void setState(CalibrationStateProxy state) {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_setState(swigCPtr, (int)state);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the step's calibration type; it hides object.GetType for calls made through this
  /// class.
  /// </summary>
  public virtual CalibrationStepTypeProxy getType() {
    int ret = TorvaDorCommonPINVOKE.ICalibrationStepProxy_getType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (CalibrationStepTypeProxy)ret;
  }

  /// <summary>
  /// A null vector is passed as a zero address through getCPtr.
  /// </summary>
  public virtual void runAction(ICalibrationParameterVector parameters) {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_runAction(swigCPtr, ICalibrationParameterVector.getCPtr(parameters));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void prepare() {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_prepare(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void reset() {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_reset(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void confirm() {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_confirm(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cancel() {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_cancel(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These flag queries return the native bool only after the pending-exception check.
  /// </summary>
  public virtual bool isConfirmed() {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationStepProxy_isConfirmed(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isCanceled() {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationStepProxy_isCanceled(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isProgressUpdateSupported() {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationStepProxy_isProgressUpdateSupported(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native result yields null. Otherwise the result is a non-owning wrapper, so disposing
  /// it never deletes the native step. The pending-exception check runs after the wrapper is built.
  /// </summary>
  public static ICalibrationStepAutomaticProxy getCalibrationStepAutomatic(ICalibrationStepProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationStepProxy_getCalibrationStepAutomatic(ICalibrationStepProxy.getCPtr(iObj));
    ICalibrationStepAutomaticProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStepAutomaticProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as getCalibrationStepAutomatic, returning a non-owning manual-step wrapper or
  /// null.
  /// </summary>
  public static ICalibrationStepManualProxy getCalibrationStepManual(ICalibrationStepProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationStepProxy_getCalibrationStepManual(ICalibrationStepProxy.getCPtr(iObj));
    ICalibrationStepManualProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStepManualProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern again, returning a non-owning result-step wrapper or null.
  /// </summary>
  public static ICalibrationStepResultProxy getCalibrationStepResult(ICalibrationStepProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationStepProxy_getCalibrationStepResult(ICalibrationStepProxy.getCPtr(iObj));
    ICalibrationStepResultProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStepResultProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
