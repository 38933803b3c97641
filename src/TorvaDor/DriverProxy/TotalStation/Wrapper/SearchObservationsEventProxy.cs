/*
 * Wraps a native event object that carries an observation container. It is built from an existing
 * container proxy and read back through getObservation. Every native call is followed by the
 * pending-exception check, and the wrapper deletes its native event in Dispose only when it owns
 * it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class SearchObservationsEventProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SearchObservationsEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(SearchObservationsEventProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchObservationsEventProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before deleting, then zeroes the handle, so the event object is freed at most
  /// once by this wrapper.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.CSharp_delete_SearchObservationsEventProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two event wrappers are equal when they point at the same native event object, regardless of
  /// ownership.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is SearchObservationsEventProxy)
      equal = (((SearchObservationsEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Hands the container's native pointer, not the managed wrapper, to the native constructor. The
  /// new event is owned by this wrapper.
  /// </summary>
  public SearchObservationsEventProxy(TSObservationContainerProxy observation) : this(global::CalibrationBridge.NativeBindings.CSharp_new_SearchObservationsEventProxy(TSObservationContainerProxy.getCPtr(observation)), true) {
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TSObservationContainerProxy getObservation() {
    // The returned container wrapper is built with ownership false, so disposing or finalizing it
    // never deletes the native container. Each call creates a fresh wrapper over the pointer the
    // native getter returns.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(global::CalibrationBridge.NativeBindings.CSharp_SearchObservationsEventProxy_getObservation(swigCPtr), false);
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
