/*
 * Wraps a native laser pointer target in a proxy derived from ITargetProxy, and exposes reading
 * and setting its advanced operation mode through NativeBindings. The constructor gives the base
 * an upcast pointer and keeps its own handle for calls and deletion. Each mode call checks
 * PendingExceptionState afterwards and rethrows any native error recorded during the call.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class ILaserPointerAdvancedTargetProxy : ITargetProxy {
  private HandleRef swigCPtr;
  internal ILaserPointerAdvancedTargetProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ILaserPointerAdvancedTarget_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ILaserPointerAdvancedTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserPointerAdvancedTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ILaserPointerAdvancedTarget(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserPointerAdvancedTargetProxy) {
      equal = (((ILaserPointerAdvancedTargetProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual LaserPointerOperationModeProxy getLaserPointerAdvancedOperationMode() {
    // The native int is cast to the enum unchecked, so an unnamed mode value passes through as a
    // LaserPointerOperationModeProxy.
    LaserPointerOperationModeProxy ret = (LaserPointerOperationModeProxy)NativeBindings.ILaserPointerAdvancedTarget_getLaserPointerAdvancedOperationMode(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setLaserPointerAdvancedOperationMode(LaserPointerOperationModeProxy mode) {
    // The mode crosses as its int value. Any value the native side rejects surfaces only if it
    // records a pending exception, which is thrown next.
    NativeBindings.ILaserPointerAdvancedTarget_setLaserPointerAdvancedOperationMode(swigCPtr, (int)mode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
