/*
 * Wraps a native advanced prism target, adding working-mode control and a target state query on
 * top of IPrismTargetProxy. Each method passes swigCPtr to NativeBindings, carries enums as ints
 * and rethrows a pending native exception. The constructor gives the base an upcast pointer.
 * Dispose releases this level's object and then delegates to base.Dispose(), so the 360-degree
 * target's Dispose chains through here.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class IPrismAdvancedTargetProxy : IPrismTargetProxy {
  /// <summary>
  /// Holds the pointer as this type, while the base holds a separately upcast pointer, so each
  /// level calls native code with its own type.
  /// </summary>
  private HandleRef swigCPtr;

  internal IPrismAdvancedTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IPrismAdvancedTargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IPrismAdvancedTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismAdvancedTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The delete runs at most once per wrapper, because the zeroed handle makes later calls skip
      // it.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IPrismAdvancedTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrismAdvancedTargetProxy)
      equal = (((IPrismAdvancedTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Uses the low 32 bits of the native address, so wrappers that are equal under Equals hash
    // alike.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void setWorkingMode(WorkingModeProxy workingMode) {
    NativeBindings.IPrismAdvancedTargetProxy_setWorkingMode(swigCPtr, (int)workingMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual WorkingModeProxy getWorkingMode() {
    int ret = NativeBindings.IPrismAdvancedTargetProxy_getWorkingMode(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (WorkingModeProxy)ret;
  }

  public virtual WorkingModeVector listSupportedWorkingModes() {
    // The WorkingModeVector is built with ownership, so it deletes the native list when it is
    // disposed.
    WorkingModeVector ret = new WorkingModeVector(NativeBindings.IPrismAdvancedTargetProxy_listSupportedWorkingModes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isWorkingModeSupported(WorkingModeProxy workingMode) {
    bool ret = NativeBindings.IPrismAdvancedTargetProxy_isWorkingModeSupported(swigCPtr, (int)workingMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The state is read from native code on each call, and nothing is cached on the C# side.
  /// </summary>
  public virtual TargetStateProxy getState() {
    int ret = NativeBindings.IPrismAdvancedTargetProxy_getState(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (TargetStateProxy)ret;
  }
}
}
