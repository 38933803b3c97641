/*
 * Wraps a native object with one boolean setting, read through getEnabled and written through
 * setEnabled. It is obtained from a base interface wrapper by getSsiTiltCompensator. Each call
 * rethrows any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiTiltCompensatorProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  internal ISsiTiltCompensatorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiTiltCompensatorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ISsiTiltCompensatorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiTiltCompensatorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletion here goes through NativeBindings.CSharp_delete_ISsiTiltCompensatorProxy, an
          // entry named differently from the delete calls in the other wrappers.
          NativeBindings.CSharp_delete_ISsiTiltCompensatorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiTiltCompensatorProxy) {
      equal = (((ISsiTiltCompensatorProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual bool getEnabled() {
    bool ret = NativeBindings.ISsiTiltCompensatorProxy_getEnabled(swigCPtr);
    // The flag is read from native code on each call, with nothing cached here.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setEnabled(bool enabled) {
    // The bool is passed straight through, so setting the current value again still makes the
    // native call.
    NativeBindings.ISsiTiltCompensatorProxy_setEnabled(swigCPtr, enabled);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiTiltCompensatorProxy getSsiTiltCompensator(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBindings.ISsiTiltCompensatorProxy_getSsiTiltCompensator(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // With cMemoryOwn false, disposal leaves the native object in place; a zero pointer gives
    // null.
    ISsiTiltCompensatorProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiTiltCompensatorProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
