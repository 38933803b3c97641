/*
 * Wraps a native 360-degree prism target and exposes its target lock mode: reading and setting the
 * current mode, listing the supported modes and testing a single one. Each call passes swigCPtr to
 * NativeBindings, carries the mode enum as an int across the boundary, and rethrows a pending
 * native exception. It sits on IPrismAdvancedTargetProxy, which receives the pointer upcast to its
 * own type.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class IPrism360DegreeTargetProxy : IPrismAdvancedTargetProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the upcast pointer for its own calls, and this level keeps the original pointer
  /// for the lock mode calls.
  /// </summary>
  internal IPrism360DegreeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IPrism360DegreeTargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IPrism360DegreeTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrism360DegreeTargetProxy() {
    Dispose();
  }

  /// <summary>
  /// Releases this level's native object first, then base.Dispose() handles the base-level handle.
  /// The lock keeps two concurrent Dispose calls from deleting twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IPrism360DegreeTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrism360DegreeTargetProxy)
      equal = (((IPrism360DegreeTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual Prism360DegreeTargetLockModeProxy getTargetLockMode() {
    int ret = NativeBindings.IPrism360DegreeTargetProxy_getTargetLockMode(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    // The int from native code is cast straight to the enum, so a value with no named member still
    // comes through.
    return (Prism360DegreeTargetLockModeProxy)ret;
  }

  public virtual void setTargetLockMode(Prism360DegreeTargetLockModeProxy targetlockMode) {
    NativeBindings.IPrism360DegreeTargetProxy_setTargetLockMode(swigCPtr, (int)targetlockMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual Prism360DegreeTargetLockModeVector listSupportedTargetLockModes() {
    // The returned vector owns its native list and deletes it when disposed or finalized.
    Prism360DegreeTargetLockModeVector ret = new Prism360DegreeTargetLockModeVector(NativeBindings.IPrism360DegreeTargetProxy_listSupportedTargetLockModes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isTargetLockModeSupported(Prism360DegreeTargetLockModeProxy targetLockMode) {
    bool ret = NativeBindings.IPrism360DegreeTargetProxy_isTargetLockModeSupported(swigCPtr, (int)targetLockMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}
}
