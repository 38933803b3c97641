/*
 * Wraps a native target aiming object. It lists and tests supported parameter types, reads the
 * parameter for one type, and writes a parameter back. Reads return borrowed wrappers while the
 * list returns an owned vector. Every native call is followed by a check of PendingExceptionState
 * that rethrows any native error.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiTargetAimingProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  internal ISsiTargetAimingProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiTargetAimingProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ISsiTargetAimingProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiTargetAimingProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on this serialises Dispose between an explicit call and the finalizer thread, so the
    // native delete runs at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiTargetAimingProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose runs on every call, including repeat calls made after this handle is already
      // zero.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiTargetAimingProxy) {
      // Only instances of this class can match. A wrapper typed as the base interface class never
      // equals this one.
      equal = (((ISsiTargetAimingProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual TargetAimingParameterTypeVector listSupportedParameterTypes() {
    TargetAimingParameterTypeVector ret = new TargetAimingParameterTypeVector(NativeBindings.ISsiTargetAimingProxy_listSupportedParameterTypes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(TargetAimingParameterTypeProxy targetAimingParameterType) {
    bool ret = NativeBindings.ISsiTargetAimingProxy_isSupported(swigCPtr, (int)targetAimingParameterType);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual ITargetAimingParameterProxy getTargetAimingParameter(TargetAimingParameterTypeProxy targetAimingParameterType) {
    // Unlike the create methods elsewhere, the pointer is not tested for zero, and the wrapper is
    // built with cMemoryOwn false. Disposing it never deletes the native parameter, and a zero
    // pointer gives a wrapper with a zero handle rather than null.
    ITargetAimingParameterProxy ret = new ITargetAimingParameterProxy(NativeBindings.ISsiTargetAimingProxy_getTargetAimingParameter(swigCPtr, (int)targetAimingParameterType), false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setTargetAimingParameter(ITargetAimingParameterProxy targetAimingParameter) {
    // Any parameter wrapper can be passed here, owned or borrowed; only its native pointer crosses
    // over.
    NativeBindings.ISsiTargetAimingProxy_setTargetAimingParameter(swigCPtr, ITargetAimingParameterProxy.GetCPtr(targetAimingParameter));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiTargetAimingProxy getTargetAiming(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBindings.ISsiTargetAimingProxy_getTargetAiming(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // Returns a borrowed wrapper, or null for a zero pointer.
    ISsiTargetAimingProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiTargetAimingProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
