/*
 * Wraps a turn-to parameter holding a single vertical angle as a double. Native access, disposal
 * order and equality match the horizontal angle proxy. This class keeps its own handle and deletes
 * through its own entry point when it owns the object, then lets the base zero its upcast handle.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITurnToParameterVerticalAngleProxy : ITurnToParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// cPtr and the upcast pointer may differ, so both are kept.
  /// </summary>
  internal ITurnToParameterVerticalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_ITurnToParameterVerticalAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ITurnToParameterVerticalAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToParameterVerticalAngleProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means this layer is already disposed. The base is still called so its handle
      // is cleared too.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_ITurnToParameterVerticalAngleProxy(swigCPtr);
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
    // Uses is, so an instance of a further derived class with the same handle also compares equal.
    if (obj is ITurnToParameterVerticalAngleProxy)
        equal = (((ITurnToParameterVerticalAngleProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode()
  {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override TurnToParameterTypeProxy getTurnToParameterType() {
    TurnToParameterTypeProxy ret = (TurnToParameterTypeProxy)NativeBindings.CSharp_ITurnToParameterVerticalAngleProxy_getTurnToParameterType(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAngle() {
    // Read from native code on every call; nothing is cached on the managed side.
    double ret = NativeBindings.CSharp_ITurnToParameterVerticalAngleProxy_getVerticalAngle(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setVerticalAngle(double verticalAngle) {
    // No managed check is made on verticalAngle before the call. A native failure surfaces as the
    // rethrown pending exception.
    NativeBindings.CSharp_ITurnToParameterVerticalAngleProxy_setVerticalAngle(swigCPtr, verticalAngle);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
