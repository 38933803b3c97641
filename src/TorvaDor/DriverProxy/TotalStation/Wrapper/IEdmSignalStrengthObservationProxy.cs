/*
 * Reads the EDM signal strength of a native observation as an int. The observation object is
 * reached through a handle kept alongside the upcast pointer held by ITSObservationProxy. Disposal
 * is guarded by a lock and a zero-handle check, and native errors surface as managed exceptions
 * right after each call.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IEdmSignalStrengthObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal IEdmSignalStrengthObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IEdmSignalStrengthObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Native bindings take a HandleRef, so this accessor lets other wrappers pass the pointer in,
  /// with a zero handle standing for null.
  /// </summary>
  internal static HandleRef getEdmSignalStrengthHandleRef(IEdmSignalStrengthObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEdmSignalStrengthObservationProxy () {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IEdmSignalStrengthObservationProxy(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object. After this, further
        // native calls get a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IEdmSignalStrengthObservationProxy) {
      equal = (((IEdmSignalStrengthObservationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getSignalStrength() {
    // The native call returns the strength directly as an int, with no conversion on the managed
    // side.
    int ret = NativeBindings.CSharp_IEdmSignalStrengthObservationProxy_getSignalStrength(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
