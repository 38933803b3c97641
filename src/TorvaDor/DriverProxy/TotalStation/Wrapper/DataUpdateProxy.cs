/*
 * Holds a native data-update object built from an observation container, with the same
 * owned-handle and dispose pattern as the vector wrappers. Equals and GetHashCode compare the
 * native pointer, so two wrappers over one native object count as equal. getObservationContainer
 * hands back a wrapper that does not own the container's memory.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class DataUpdateProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DataUpdateProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandleRef(DataUpdateProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~DataUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Only an owning wrapper deletes the native object; the flag is cleared first so the
        // delete runs at most once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_DataUpdateProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is DataUpdateProxy) {
      DataUpdateProxy rhs = (DataUpdateProxy)obj;
      // Pointers are compared as 64-bit integers, so a wrapper whose handle was zeroed by Dispose
      // equals any other disposed wrapper.
      equal = (rhs.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncating the pointer to int keeps equal pointers hashing alike, as Equals needs.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The container is passed as its native pointer, and the new native object is owned by this
  /// wrapper.
  /// </summary>
  public DataUpdateProxy(TSObservationContainerProxy observationContainer) : this(NativeBindings.new_DataUpdateProxy(TSObservationContainerProxy.getCPtr(observationContainer)), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TSObservationContainerProxy getObservationContainer() {
    // The false flag means disposing the returned wrapper never deletes the container.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeBindings.DataUpdateProxy_getObservationContainer(swigCPtr), false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
