/*
 * Wraps a turn-to parameter holding one horizontal angle as a double, which is read and written
 * through native bindings. It keeps its own handle beside the base's upcast one. Disposal runs
 * from this class down to the base, so the native object is deleted once.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITurnToParameterHorizontalAngleProxy : ITurnToParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first with the upcast pointer and the ownership flag; only then does
  /// this class store cPtr.
  /// </summary>
  internal ITurnToParameterHorizontalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_ITurnToParameterHorizontalAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle this class keeps, not the base's. A null argument yields a zero handle.
  /// </summary>
  internal static new HandleRef getCPtr(ITurnToParameterHorizontalAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The base finalizer also runs afterwards, but by then both handles are zero, so the repeated
  /// Dispose calls do nothing.
  /// </summary>
  ~ITurnToParameterHorizontalAngleProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_ITurnToParameterHorizontalAngleProxy(swigCPtr);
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
    if (obj is ITurnToParameterHorizontalAngleProxy)
        equal = (((ITurnToParameterHorizontalAngleProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode()
  {
    // Hashes this class's handle, which matches Equals because both use the same handle.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override TurnToParameterTypeProxy getTurnToParameterType() {
    TurnToParameterTypeProxy ret = (TurnToParameterTypeProxy)NativeBindings.CSharp_ITurnToParameterHorizontalAngleProxy_getTurnToParameterType(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getHorizontalAngle() {
    double ret = NativeBindings.CSharp_ITurnToParameterHorizontalAngleProxy_getHorizontalAngle(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalAngle(double horizontalAngle) {
    // No managed check is made on the value before it is passed to native code.
    NativeBindings.CSharp_ITurnToParameterHorizontalAngleProxy_setHorizontalAngle(swigCPtr, horizontalAngle);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
