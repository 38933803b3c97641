/*
 * Wraps a native event that carries a TSObservationContainerProxy. The public constructor builds
 * the native event from a container handle and owns the result. getObservationContainer wraps the
 * carried container without taking ownership. Disposal is idempotent and locked, and this class
 * manages its own ownership flag because it has no proxy base.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IdleDataChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// The flag records whether Dispose must delete the native event. It is set false once the delete
  /// has been issued.
  /// </summary>
  protected bool swigCMemOwn;

  internal IdleDataChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null event maps to a zero handle for native calls that accept one.
  /// </summary>
  internal static HandleRef getIdleDataHandleRef(IdleDataChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IdleDataChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IdleDataChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two event wrappers are equal only when they point at the same native event. Wrappers around
  /// events built from the same container are still different.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IdleDataChangedEventProxy) {
      equal = (((IdleDataChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A null container becomes a zero handle through getCPtr. What happens then is decided by the
  /// native constructor, whose errors arrive as a pending exception.
  /// </summary>
  public IdleDataChangedEventProxy(TSObservationContainerProxy observationContainer) : this(NativeBindings.CSharp_new_IdleDataChangedEventProxy(TSObservationContainerProxy.getCPtr(observationContainer)), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }
  public TSObservationContainerProxy getObservationContainer() {
    // The container proxy is marked as not owning, so disposing it leaves the native container to
    // the event.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeBindings.CSharp_IdleDataChangedEventProxy_getObservationContainer(swigCPtr), false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
