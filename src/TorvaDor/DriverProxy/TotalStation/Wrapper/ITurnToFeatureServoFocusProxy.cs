/*
 * Exposes a slope distance on a turn-to feature through a proxy that also holds the base handle.
 * Construction, disposal and equality follow the base pattern, with each layer keeping its own
 * handle.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITurnToFeatureServoFocusProxy : ITurnToFeatureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by the upcast binding, while this class keeps cPtr
  /// itself. Each layer calls native code with its own handle.
  /// </summary>
  internal ITurnToFeatureServoFocusProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_ITurnToFeatureServoFocusProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ITurnToFeatureServoFocusProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToFeatureServoFocusProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // If owned, the native object is deleted here through this class's entry point and the
        // shared flag is cleared. The base Dispose that follows then only zeroes its handle and
        // does not delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_ITurnToFeatureServoFocusProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj)
  {
    bool equal = false;
    if (obj is ITurnToFeatureServoFocusProxy)
        equal = (((ITurnToFeatureServoFocusProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode()
  {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistance() {
    double ret = NativeBindings.CSharp_ITurnToFeatureServoFocusProxy_getSlopeDistance(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setSlopeDistance(double slopeDistance) {
    // The setter returns nothing, but a pending native exception is still rethrown after the call.
    NativeBindings.CSharp_ITurnToFeatureServoFocusProxy_setSlopeDistance(swigCPtr, slopeDistance);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
