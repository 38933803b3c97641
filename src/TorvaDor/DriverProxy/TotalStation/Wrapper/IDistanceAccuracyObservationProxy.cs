/*
 * Gives managed access to the slope distance accuracy of a native total station observation. The
 * constructor hands an upcast pointer to ITSObservationProxy and keeps its own pointer for the one
 * accessor. After the native read, any exception recorded on the native side is thrown before the
 * value is returned.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IDistanceAccuracyObservationProxy : ITSObservationProxy {
  /// <summary>
  /// The HandleRef keeps this wrapper from being collected while a native call that uses the
  /// pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;

  internal IDistanceAccuracyObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IDistanceAccuracyObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getDistanceAccuracyHandleRef(IDistanceAccuracyObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDistanceAccuracyObservationProxy () {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The zero check makes Dispose idempotent. The finalizer can call it again after an explicit
      // Dispose without deleting twice.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IDistanceAccuracyObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDistanceAccuracyObservationProxy) {
      equal = (((IDistanceAccuracyObservationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The hash is the address cut to 32 bits. For example, 0x100000010 gives 0x10, so equal
    // proxies always hash alike, but unequal ones may collide.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistanceAccuracy() {
    double ret = NativeBindings.CSharp_IDistanceAccuracyObservationProxy_getSlopeDistanceAccuracy(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
