/*
 * Wraps a native direct-reflex target and adds laser-pointer control on top of ITargetProxy: a
 * setter and getter for the active state, plus a support query. Each call passes this level's
 * native pointer and rethrows any error parked during the call. The advanced and high-power laser
 * wrappers chain their Dispose into this one. It deletes only if ownership is still set, then
 * continues to ITargetProxy.
 */
using CalibrationBridge;
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IDirectReflexTargetProxy : ITargetProxy {
  private HandleRef swigCPtr;

  internal IDirectReflexTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IDirectReflexTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IDirectReflexTargetProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }

    return new HandleRef(null, IntPtr.Zero);
  }

  ~IDirectReflexTargetProxy() {
    Dispose();
  }
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is still true here only when no derived Dispose ran first; a derived Dispose
          // clears it, so this branch is skipped and the native object is deleted once.
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IDirectReflexTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDirectReflexTargetProxy)
      equal = (((IDirectReflexTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void setLaserPointerActive(bool activeState) {
    NativeBindings.CSharp_IDirectReflexTargetProxy_setLaserPointerActive(swigCPtr, activeState);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual bool getLaserPointerActive() {
    bool ret = NativeBindings.CSharp_IDirectReflexTargetProxy_getLaserPointerActive(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// setLaserPointerActive does not consult this on the managed side; the support check happens
  /// only if the caller makes it.
  /// </summary>
  public virtual bool getLaserPointerSupported() {
    bool ret = NativeBindings.CSharp_IDirectReflexTargetProxy_getLaserPointerSupported(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
