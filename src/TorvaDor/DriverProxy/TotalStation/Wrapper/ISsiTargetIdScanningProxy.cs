/*
 * Wraps a native object with a single operation, scanTargetId, which returns an integer from
 * native code. Instances are obtained through getTargetIdScanning and follow the same handle-based
 * disposal, equality and exception checks as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiTargetIdScanningProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  internal ISsiTargetIdScanningProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiTargetIdScanningProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ISsiTargetIdScanningProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiTargetIdScanningProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiTargetIdScanningProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiTargetIdScanningProxy) {
      equal = (((ISsiTargetIdScanningProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // The hash derives from the native address, so it becomes zero once Dispose clears the handle.
    // A wrapper used as a dictionary key therefore changes hash after disposal.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int scanTargetId() {
    // The integer is returned as is. If an exception is pending it is thrown instead, and this
    // value is discarded.
    int ret = NativeBindings.ISsiTargetIdScanningProxy_scanTargetId(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISsiTargetIdScanningProxy getTargetIdScanning(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBindings.ISsiTargetIdScanningProxy_getTargetIdScanning(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // With cMemoryOwn false, disposing this wrapper leaves the native object in place; a zero
    // pointer gives null.
    ISsiTargetIdScanningProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiTargetIdScanningProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
