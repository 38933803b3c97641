/*
 * Wraps a native scan-parameter object that has resolution, frame, point-format and manager
 * accessors, plus factories and type lists for them. Each method forwards to ScannerNative with
 * this wrapper's handle and rethrows any exception left in PendingExceptionStore, so a result is
 * returned only when no native error is pending. Ownership follows the call. Getters and clone
 * wrap the native pointer without ownership, while the create methods, estimateScan and the list
 * vectors return wrappers that delete their native object on Dispose. A zero object pointer from
 * native code becomes null.
 */
namespace TorvaDor.DriverProxy.Scanner.Wrapper {
  using System;
  using System.Runtime.InteropServices;

public class IScanParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers that must delete their native object. This class's clone passes false.
  /// </summary>
  protected bool swigCMemOwn;

  internal IScanParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IScanParameterProxy obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a repeated Dispose, including the one from the
          // finalizer, cannot delete twice. The handle is then zeroed, which turns later calls
          // into no-ops.
          swigCMemOwn = false;
          global::ProductInfo.ScannerNative.CSharp_delete_IScanParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool ret = false;
    if (obj is IScanParameterProxy) {
      // Equality is by native address, so two wrappers of one native object compare equal, and so
      // do two disposed wrappers.
      ret = (((IScanParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return ret;
  }

  public override int GetHashCode() {
    // The 64-bit address is truncated to int. Equal wrappers always hash alike, but distinct
    // addresses may collide.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual IScanResolutionProxy getResolution() {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_getResolution(swigCPtr);
    // Wrapped without ownership, so disposing the returned resolution does not delete the native
    // object.
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setResolution(IScanResolutionProxy resolution) {
    // Sends the handle from IScanResolutionProxy.GetNativeHandle. The caller's wrapper keeps its
    // own ownership flag unchanged on the managed side.
    global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_setResolution(swigCPtr, IScanResolutionProxy.GetNativeHandle(resolution));
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy getFrame() {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_getFrame(swigCPtr);
    // Returned without ownership; a zero pointer becomes null.
    global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setFrame(global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy frame) {
    // Sends the frame's handle from IFrameProxy.getCPtr; the frame wrapper's ownership flag is not
    // changed here.
    global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_setFrame(swigCPtr, global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy.getCPtr(frame));
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual PointFormatTypeProxy getPointFormatType() {
    // The native integer is cast directly to PointFormatTypeProxy.
    PointFormatTypeProxy ret = (PointFormatTypeProxy)global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_getPointFormatType(swigCPtr);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setPointFormatType(PointFormatTypeProxy pointFormatType) {
    // The enum crosses to native code as its int value.
    global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_setPointFormatType(swigCPtr, (int)pointFormatType);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual IScanManagementProxy getManager() {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_getManager(swigCPtr);
    // The manager is wrapped without ownership, so disposing it leaves the native manager in
    // place.
    IScanManagementProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanManagementProxy(cPtr, false);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setManager(IScanManagementProxy value) {
    // A null manager is sent as a zero handle through IScanManagementProxy.GetCPtr.
    global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_setManager(swigCPtr, IScanManagementProxy.GetCPtr(value));
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual IScanManagementProxy createScanManager(ScanManageTypeProxy manageType) {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_createScanManager(swigCPtr, (int)manageType);
    // Unlike getManager, this wrapper owns its native object, so its Dispose or finalizer deletes
    // it.
    IScanManagementProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanManagementProxy(cPtr, true);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual ScanManageTypeVector listSupportedScanManageTypes() {
    // The returned vector owns its native storage. It is wrapped directly, with no zero check like
    // the object-returning methods have.
    ScanManageTypeVector ret = new ScanManageTypeVector(global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_listSupportedScanManageTypes(swigCPtr), true);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual ResolutionTypeVector listAllScanResolutionTypes() {
    // Owning vector, wrapped without a zero check, like listSupportedScanManageTypes.
    ResolutionTypeVector ret = new ResolutionTypeVector(global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_listAllScanResolutionTypes(swigCPtr), true);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IScanResolutionProxy createScanResolution(ResolutionTypeProxy resolutionType) {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_createScanResolution(swigCPtr, (int)resolutionType);
    // Owning wrapper: disposing the new resolution deletes it, whereas getResolution and
    // getDefaultResolution return non-owning ones.
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, true);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual FrameTypeVectorScanner listAllFrameTypes() {
    // Owning vector, wrapped directly around the native result.
    FrameTypeVectorScanner ret = new FrameTypeVectorScanner(global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_listAllFrameTypes(swigCPtr), true);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy createScanFrame(global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy scanFrameType) {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_createScanFrame(swigCPtr, (int)scanFrameType);
    // Owning frame wrapper, in contrast to the non-owning results of getFrame and getDefaultFrame.
    global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, true);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual PointFormatTypeVector listAllPointFormatTypes() {
    // Owning vector, wrapped directly around the native result.
    PointFormatTypeVector ret = new PointFormatTypeVector(global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_listAllPointFormatTypes(swigCPtr), true);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IScanEstimateProxy estimateScan() {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_estimateScan(swigCPtr);
    // The estimate is owned by the returned wrapper and is deleted when that wrapper is disposed.
    IScanEstimateProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanEstimateProxy(cPtr, true);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IScanResolutionProxy getDefaultResolution() {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_getDefaultResolution(swigCPtr);
    // Non-owning, so disposing the default resolution leaves the native object alive.
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy getDefaultFrame() {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_getDefaultFrame(swigCPtr);
    // Non-owning frame; a zero pointer becomes null.
    global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new global::TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IScanParameterProxy clone() {
    IntPtr cPtr = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_clone(swigCPtr);
    // The clone is wrapped with ownership false, so its Dispose does not delete the native copy.
    IScanParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanParameterProxy(cPtr, false);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual bool saveParameter() {
    // The native bool is returned as is, but only after confirming that no exception is pending.
    bool ret = global::ProductInfo.ScannerNative.CSharp_IScanParameterProxy_saveParameter(swigCPtr);
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
