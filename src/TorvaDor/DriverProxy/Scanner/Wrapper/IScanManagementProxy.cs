/*
 * Wraps a native scan-management object behind a handle; whether Dispose deletes the native object
 * depends on the ownership flag. Instance calls forward to ScannerNative with the stored handle,
 * then rethrow any exception left in PendingExceptionStore before returning. The static getAs
 * helpers pass a wrapper's handle to native code and wrap the storage-specific result without
 * ownership. A zero pointer comes back as null.
 */
namespace TorvaDor.DriverProxy.Scanner.Wrapper {
  using System;
  using System.Runtime.InteropServices;

public class IScanManagementProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Wrappers returned by clone and by the getAs
  /// helpers are built with false.
  /// </summary>
  protected bool swigCMemOwn;

  internal IScanManagementProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IScanManagementProxy obj) {
    // A null wrapper yields a zero handle. This is how the static helpers and
    // IScanParameterProxy.setManager pass null through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanManagementProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a repeated Dispose, including the one from the
          // finalizer, never deletes twice. The handle is zeroed afterwards.
          swigCMemOwn = false;
          global::ProductInfo.ScannerNative.CSharp_delete_IScanManagementProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool ret = false;
    if (obj is IScanManagementProxy) {
      ret = (((IScanManagementProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return ret;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual ScanManageTypeProxy getScanManageType() {
    // The native integer result is cast directly to ScanManageTypeProxy, and is returned only if
    // no exception is pending.
    ScanManageTypeProxy ret = (ScanManageTypeProxy)global::ProductInfo.ScannerNative.CSharp_IScanManagementProxy_getScanManageType(swigCPtr);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IScanManagementProxy clone() {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanManagementProxy_clone(swigCPtr);
    // Created with ownership false, so disposing the returned wrapper leaves the native copy in
    // place.
    IScanManagementProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanManagementProxy(cPtr, false);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static IManagementExternalStorageProxy getAsExternalStorage(IScanManagementProxy value) {
    // A null value is sent as a zero pointer, and a zero result becomes null rather than a
    // wrapper.
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanManagementProxy_getAsExternalStorage(IScanManagementProxy.GetCPtr(value));
    IManagementExternalStorageProxy ret = (cPtr == IntPtr.Zero) ? null : new IManagementExternalStorageProxy(cPtr, false);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static IManagementInternalStorageProxy getAsInternalStorage(IScanManagementProxy value) {
    // Same path as getAsExternalStorage: a null value goes in as zero, the result is wrapped
    // without ownership, and zero becomes null.
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanManagementProxy_getAsInternalStorage(IScanManagementProxy.GetCPtr(value));
    IManagementInternalStorageProxy ret = (cPtr == IntPtr.Zero) ? null : new IManagementInternalStorageProxy(cPtr, false);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
