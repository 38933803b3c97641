/*
 * Wraps a native total-station observation behind a disposable handle that holds the native
 * pointer and an ownership flag, and Dispose releases the native object only when the flag is set.
 * Every native call is followed by a check of a shared pending-exception state, which rethrows any
 * error the native side recorded. The static getters pass a proxy's handle, or a zero handle for
 * null, to a native lookup for one kind of observation. They return null for a zero result and a
 * non-owning wrapper otherwise, so clone is the only member here that returns an owning wrapper.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITSObservationProxy : System.IDisposable {
  /// <summary>
  /// Native address of the wrapped object; HandleRef ties it to this proxy so the proxy is not
  /// collected while a native call that received it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this proxy must release the native object; it is cleared inside Dispose before the
  /// release, so a second Dispose, or the finalizer after an explicit Dispose, cannot release it
  /// twice.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal ITSObservationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets static methods accept a null proxy: null becomes a zero handle that is passed on to
  /// native code as is.
  /// </summary>
  internal static HandleRef getHandleRef(ITSObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITSObservationProxy() {
    Dispose ();
  }

  /// <summary>
  /// Runs under a lock on the proxy so concurrent calls and the finalizer cannot both release; the
  /// handle is zeroed whether or not it was owned, so later calls through this proxy pass a zero
  /// pointer, and finalization is suppressed because nothing remains to do.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.ITSObservation_Dispose(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Identity is the native address, so two wrappers around the same native object are equal, and
  /// after Dispose every disposed proxy holds zero and compares equal to the others.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITSObservationProxy)
      equal = (((ITSObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int, which stays consistent with Equals because both read
    // only the handle.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual TSObservationTypeProxy getObservationType() {
    int ret = NativeBindings.ITSObservation_getObservationType(swigCPtr);
    // The native call reports errors through the shared pending state; this check, right after the
    // call, rethrows such an error before the int result is cast and returned.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (TSObservationTypeProxy)ret;
  }

  /// <summary>
  /// The clone is wrapped with ownership true, so disposing it releases the native copy.
  /// </summary>
  public virtual ITSObservationProxy clone() {
    ITSObservationProxy ret = new ITSObservationProxy(NativeBindings.ITSObservation_clone(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Each static getter below follows this pattern: the handle of iObj, or zero for null, goes to a
  /// native lookup for one observation kind, a zero result yields null, and any other pointer is
  /// wrapped with ownership false, so disposing the returned proxy never releases the native
  /// object.
  /// </summary>
  public static IAngleAccuracyObservationProxy getAngleAccuracyObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getAngleAccuracyObservation(ITSObservationProxy.getHandleRef(iObj));
    IAngleAccuracyObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAngleAccuracyObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IAngleObservationProxy getAngleObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getAngleObservation(ITSObservationProxy.getHandleRef(iObj));
    IAngleObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAngleObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IAnglePrecisionObservationProxy getAnglePrecisionObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getAnglePrecisionObservation(ITSObservationProxy.getHandleRef(iObj));
    IAnglePrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAnglePrecisionObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IDistanceAccuracyObservationProxy getDistanceAccuracyObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getDistanceAccuracyObservation(ITSObservationProxy.getHandleRef(iObj));
    IDistanceAccuracyObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IDistanceAccuracyObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IDistanceObservationProxy getDistanceObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getDistanceObservation(ITSObservationProxy.getHandleRef(iObj));
    IDistanceObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IDistanceObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IEdmSignalStrengthObservationProxy getEdmSignalStrengthObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getEdmSignalStrengthObservation(ITSObservationProxy.getHandleRef(iObj));
    IEdmSignalStrengthObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IEdmSignalStrengthObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IDistancePrecisionObservationProxy getDistancePrecisionObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getDistancePrecisionObservation(ITSObservationProxy.getHandleRef(iObj));
    IDistancePrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IDistancePrecisionObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ITiltObservationProxy getTiltObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getTiltObservation(ITSObservationProxy.getHandleRef(iObj));
    ITiltObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ITimeObservationProxy getTimeObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getTimeObservation(ITSObservationProxy.getHandleRef(iObj));
    ITimeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITimeObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IFieldCalibrationStatusObservationProxy getFieldCalibrationStatusObservation(ITSObservationProxy iObj) {
    IntPtr cPtr = NativeBindings.ITSObservation_getFieldCalibrationStatusObservation(ITSObservationProxy.getHandleRef(iObj));
    IFieldCalibrationStatusObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IFieldCalibrationStatusObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
