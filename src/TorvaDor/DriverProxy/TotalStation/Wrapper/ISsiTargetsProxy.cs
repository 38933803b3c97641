/*
 * Wraps a native object that manages targets. It registers and removes change listeners, lists and
 * checks supported target types, creates targets, returns the current target and sets a new one.
 * Created targets and type vectors are owned by their wrappers, while the current target and the
 * instance from getSsiTargets are borrowed. Every native call is followed by a check of
 * PendingExceptionState that rethrows a pending native error.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiTargetsProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  internal ISsiTargetsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiTargetsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ISsiTargetsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiTargetsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiTargetsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiTargetsProxy) {
      equal = (((ISsiTargetsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void addTargetChangedListener(ITargetChangedListenerProxy listener) {
    // Only the listener's native pointer is passed. This wrapper stores no reference to the
    // listener object, so keeping it reachable is left to the caller.
    NativeBindings.ISsiTargetsProxy_addTargetChangedListener(swigCPtr, ITargetChangedListenerProxy.GetCPtr(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void removeTargetChangedListener(ITargetChangedListenerProxy listener) {
    NativeBindings.ISsiTargetsProxy_removeTargetChangedListener(swigCPtr, ITargetChangedListenerProxy.GetCPtr(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual TargetTypeVector listSupportedTargetTypes() {
    TargetTypeVector ret = new TargetTypeVector(NativeBindings.ISsiTargetsProxy_listSupportedTargetTypes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isTargetSupported(TargetTypeProxy targetType) {
    // The target type is passed as its integer value.
    bool ret = NativeBindings.ISsiTargetsProxy_isTargetSupported(swigCPtr, (int)targetType);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual ITargetProxy createTarget(TargetTypeProxy targetType) {
    IntPtr cPtr = NativeBindings.ISsiTargetsProxy_createTarget(swigCPtr, (int)targetType);
    // A zero pointer gives null; otherwise the target is owned. Disposing it deletes its native
    // object, whether or not it was passed to setTarget, since setTarget does not change
    // ownership.
    ITargetProxy ret = (cPtr == IntPtr.Zero) ? null : new ITargetProxy(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual ITargetProxy getCurrentTarget() {
    // There is no zero check and cMemoryOwn is false. The result is never null, disposing it
    // leaves the native target alone, and a zero pointer gives a wrapper whose handle is zero.
    ITargetProxy ret = new ITargetProxy(NativeBindings.ISsiTargetsProxy_getCurrentTarget(swigCPtr), false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setTarget(ITargetProxy target) {
    // Passes the target by its native pointer through ITargetProxy.GetCPtr.
    NativeBindings.ISsiTargetsProxy_setTarget(swigCPtr, ITargetProxy.GetCPtr(target));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiTargetsProxy getSsiTargets(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBindings.ISsiTargetsProxy_getSsiTargets(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // Returns a borrowed wrapper, or null when the native lookup returns zero.
    ISsiTargetsProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiTargetsProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
