/*
 * Wraps a native target-aiming-parameter object behind a managed handle, forwarding calls through
 * NativeBindings and rethrowing any exception left pending by the native call. The two static
 * getters return a non-owning wrapper for the pointer the binding gives back, or null when it
 * gives back zero. Only an owning instance deletes its native object, and only once, either on
 * Dispose or from the finalizer.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITargetAimingParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before the delete, so
  /// a second Dispose does nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal ITargetAimingParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITargetAimingParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITargetAimingParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ITargetAimingParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITargetAimingParameterProxy)
      equal = (((ITargetAimingParameterProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // In the default unchecked context this truncates the address to 32 bits, so equal handles
    // still hash equally, and a disposed wrapper hashes to 0.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual TargetAimingParameterTypeProxy getTargetAimingParameterType() {
    int ret = NativeBindings.ITargetAimingParameterProxy_getTargetAimingParameterType(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    // The native integer is cast without a range check, so a value with no named member still
    // comes back as that number.
    return (TargetAimingParameterTypeProxy)ret;
  }

  public static ITargetAimingParameterLostTargetFollowTimeProxy getTargetAimingParameterLostTargetFollowTime(ITargetAimingParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.getTargetAimingParameterLostTargetFollowTime(ITargetAimingParameterProxy.GetCPtr(iObj));
    ITargetAimingParameterLostTargetFollowTimeProxy ret = (cPtr == IntPtr.Zero) ? null : new ITargetAimingParameterLostTargetFollowTimeProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ITargetAimingParameterKnobSpeedProxy getTargetAimingParameterKnobSpeed(ITargetAimingParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.getTargetAimingParameterKnobSpeed(ITargetAimingParameterProxy.GetCPtr(iObj));
    ITargetAimingParameterKnobSpeedProxy ret = (cPtr == IntPtr.Zero) ? null : new ITargetAimingParameterKnobSpeedProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
