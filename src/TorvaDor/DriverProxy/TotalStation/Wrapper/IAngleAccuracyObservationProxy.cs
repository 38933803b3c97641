/*
 * Wraps a native angle-accuracy observation as a subclass of ITSObservationProxy and reads its
 * horizontal and vertical accuracy through native bindings, rethrowing any pending native
 * exception after each read. The class keeps its own handle to the derived native object while the
 * base receives the upcast pointer. When owned, Dispose deletes through the derived handle before
 * handing off to the base Dispose. Equality and hashing use the native address, so two wrappers
 * over the same native object compare equal.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IAngleAccuracyObservationProxy : ITSObservationProxy {
  /// <summary>
  /// Handle to the derived native object, kept apart from the base class's handle to the upcast
  /// pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The upcast converts the derived pointer to the pointer the base class expects before the base
  /// constructor stores it.
  /// </summary>
  internal IAngleAccuracyObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::CalibrationBridge.NativeBindings.IAngleAccuracyObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(IAngleAccuracyObservationProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAngleAccuracyObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // swigCMemOwn is inherited and cleared here first, so the base Dispose that follows
          // finds ownership already cleared.
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_IAngleAccuracyObservationProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IAngleAccuracyObservationProxy)
      equal = ((IAngleAccuracyObservationProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int; equal handles still give equal hashes, which Equals
    // relies on.
    return (int)swigCPtr.Handle.ToInt64();
  }

  virtual public double getHorizontalAngleAccuracy() {
    double ret = global::CalibrationBridge.NativeBindings.IAngleAccuracyObservationProxy_getHorizontalAngleAccuracy(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  virtual public double getVerticalAngleAccuracy() {
    double ret = global::CalibrationBridge.NativeBindings.IAngleAccuracyObservationProxy_getVerticalAngleAccuracy(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
