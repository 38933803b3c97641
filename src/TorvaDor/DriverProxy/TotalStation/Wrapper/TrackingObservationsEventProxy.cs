/*
 * Wraps a native tracking-observations event that carries an observation container and,
 * optionally, an exception object. Both public constructors create the native event and take
 * ownership of it. The getters return proxies that borrow native memory, so disposing them never
 * deletes what the event holds. Every native call is followed by a check that throws any pending
 * exception, and Dispose, called directly or from the finalizer, frees the native event once.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class TrackingObservationsEventProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native event and must delete it in Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal TrackingObservationsEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TrackingObservationsEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackingObservationsEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CalibrationBridge.NativeBindings.delete_TrackingObservationsEventProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is TrackingObservationsEventProxy)
      equal = ((TrackingObservationsEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is truncated to int, so equal wrappers share a hash code while distinct
    // addresses may collide.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Passes the argument proxies' handles to the native constructor; a null exception becomes a
  /// zero pointer through GetCPtr.
  /// </summary>
  public TrackingObservationsEventProxy(TSObservationContainerProxy observationContainer, InvalidTrackingObservationsExceptionProxy exception) : this(CalibrationBridge.NativeBindings.new_TrackingObservationsEventProxy(TSObservationContainerProxy.getCPtr(observationContainer), InvalidTrackingObservationsExceptionProxy.GetCPtr(exception)), true) {
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Overload without an exception object, which calls a separate native constructor.
  /// </summary>
  public TrackingObservationsEventProxy(TSObservationContainerProxy observationContainer) : this(CalibrationBridge.NativeBindings.new_TrackingObservationsEventProxy__SWIG_1(TSObservationContainerProxy.getCPtr(observationContainer)), true) {
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TSObservationContainerProxy getObservationContainer() {
    // Ownership false means disposing the returned container proxy never deletes the native
    // container.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(CalibrationBridge.NativeBindings.TrackingObservationsEventProxy_getObservationContainer(swigCPtr), false);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public TSObservationContainerProxy getObservationContainerNoThrow() {
    TSObservationContainerProxy ret = new TSObservationContainerProxy(CalibrationBridge.NativeBindings.TrackingObservationsEventProxy_getObservationContainerNoThrow(swigCPtr), false);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public InvalidTrackingObservationsExceptionProxy getException() {
    IntPtr cPtr = CalibrationBridge.NativeBindings.TrackingObservationsEventProxy_getException(swigCPtr);
    // A zero pointer yields null instead of a wrapper around nothing; any other pointer is wrapped
    // as borrowed.
    InvalidTrackingObservationsExceptionProxy ret = (cPtr == IntPtr.Zero) ? null : new InvalidTrackingObservationsExceptionProxy(cPtr, false);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
