/*
 * Wraps a native scan file info object, adding scan-specific data to the common file info proxy:
 * the scan identifier, the scan parameter, the preview and thumbnail images, the leveling state,
 * the point count and the atmosphere correction. Each accessor calls ScannerNative with the native
 * pointer and throws any exception the native layer left pending. Each image has a size getter and
 * a copy method that fills a caller-supplied array, which stays pinned during the native call.
 * getAsScanFileInfo turns a common file info proxy into this type, and like GetScanParameter it
 * returns null when native code yields a zero pointer.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {

public class IScanFileInfoProxy : TorvaDor.DriverProxy.Common.Wrapper.IFileInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// As in the other derived proxies, the base gets the upcast pointer and this class keeps the
  /// original one for its own calls.
  /// </summary>
  internal IScanFileInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(ScannerNative.CSharp_IScanFileInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

   internal static HandleRef GetCPtr(IScanFileInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   ~IScanFileInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited, so clearing it here is also seen by base.Dispose. Clearing it
        // before the delete means no later call frees the object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_IScanFileInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanFileInfoProxy)
      equal = (((IScanFileInfoProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual string GetScanUuid() {
    string ret = ScannerNative.CSharp_IScanFileInfoProxy_GetScanUuid(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual IScanParameterProxy GetScanParameter() {
    IntPtr cPtr = ScannerNative.CSharp_IScanFileInfoProxy_GetScanParameter(swigCPtr);
    // The parameter is wrapped without ownership, so disposing it leaves the native object in
    // place.
    IScanParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanParameterProxy(cPtr, false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int PreviewImageSize() {
    int ret = ScannerNative.CSharp_IScanFileInfoProxy_PreviewImageSize(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The array is pinned while the native side copies into it; the result is the number of bytes
  /// copied.
  /// </summary>
  public virtual int PreviewImage(byte[] buffer) {
    GCHandle pinned = GCHandle.Alloc(buffer, GCHandleType.Pinned);
    int ret;
    try {
      // The array's own length goes along as the capacity, cast to uint, so native code is told
      // exactly how much room the pinned array has.
      ret = ScannerNative.CSharp_IScanFileInfoProxy_PreviewImage(swigCPtr, new ScannerNative.NativeBuffer(pinned.AddrOfPinnedObject(), (uint)buffer.Length));
    } finally {
      pinned.Free();
    }
    // The pending-exception check runs only after the handle is freed, so a native error never
    // leaves the array pinned.
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int GetThumbnailSize() {
    int ret = ScannerNative.CSharp_IScanFileInfoProxy_GetThumbnailSize(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The array is pinned while the native side copies into it; the result is the number of bytes
  /// copied.
  /// </summary>
  public virtual int GetThumbnail(byte[] buffer) {
    GCHandle pinned = GCHandle.Alloc(buffer, GCHandleType.Pinned);
    int ret;
    try {
      // This uses the same pinning as PreviewImage: the finally block unpins the array even if the
      // native call throws.
      ret = ScannerNative.CSharp_IScanFileInfoProxy_GetThumbnail(swigCPtr, new ScannerNative.NativeBuffer(pinned.AddrOfPinnedObject(), (uint)buffer.Length));
    } finally {
      pinned.Free();
    }
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual bool GetInstrumentLeveled() {
    bool ret = ScannerNative.CSharp_IScanFileInfoProxy_GetInstrumentLeveled(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int GetNumberOfPoints() {
    int ret = ScannerNative.CSharp_IScanFileInfoProxy_GetNumberOfPoints(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual double GetAtmosphereCorrectionInPPM() {
    double ret = ScannerNative.CSharp_IScanFileInfoProxy_GetAtmosphereCorrectionInPPM(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static IScanFileInfoProxy getAsScanFileInfo(TorvaDor.DriverProxy.Common.Wrapper.IFileInfoProxy iFileInfo) {
    IntPtr cPtr = ScannerNative.CSharp_IScanFileInfoProxy_getAsScanFileInfo(TorvaDor.DriverProxy.Common.Wrapper.IFileInfoProxy.getCPtr(iFileInfo));
    // The result does not own the native object, so disposing it leaves the original file info
    // untouched.
    IScanFileInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanFileInfoProxy(cPtr, false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

}
}
