/*
 * Wraps a native camera feature object so managed code can read its feature type, list and test
 * the capture parameter types it supports, and create capture parameters. Each query method passes
 * the stored handle to a VisionNativeMethods entry point, then checks the shared
 * PendingExceptionHolder and throws any exception left pending there before returning. The static
 * getters turn a generic feature proxy into one of five specialised proxies by asking native code
 * for a converted pointer, and a zero pointer yields null. Dispose frees the native object only
 * when this proxy owns it, and zeroes the handle so later calls to Dispose do nothing.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using VisionNativeMethods = global::CaptureParameters.VisionNativeMethods;

public class ICameraFeatureProxy : IDisposable {
  /// <summary>
  /// Handle to the native object; HandleRef keeps this proxy reachable for the length of a native
  /// call, so the finalizer cannot run partway through one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this proxy must delete the native object. It is protected so that derived Dispose
  /// overrides can clear it before calling base.Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the feature getters below pass
  /// false for pointers they do not own.
  /// </summary>
  public ICameraFeatureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so the static getters can pass a missing proxy straight to
  /// native code.
  /// </summary>
  public static HandleRef getCPtr(ICameraFeatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the caller never did, so an owned native object is still freed.
  /// </summary>
  ~ICameraFeatureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the proxy is already disposed or was built from a null pointer, so a
      // repeated Dispose skips the native delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call so that no later path deletes the same
          // native object a second time.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraFeatureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once the handle is cleared, the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    var result = false;
    if (obj is ICameraFeatureProxy) {
      ICameraFeatureProxy ptr = (ICameraFeatureProxy)obj;
      // Equality is based on the native address, not on the proxy instance: two proxies wrapping
      // the same pointer are equal, and two disposed proxies, both zero, are also equal.
      result = (swigCPtr.Handle.ToInt64() == ptr.swigCPtr.Handle.ToInt64());
    }
    return result;
  }

  public override int GetHashCode() {
    // Hashes the address. In the default unchecked context the cast keeps only the low 32 bits, so
    // 0x1_0000_0010 hashes to 0x10; equal addresses still give equal hashes, which matches Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CameraFeatureTypeProxy getFeatureType() {
    var ret = (CameraFeatureTypeProxy)VisionNativeMethods.CSharp_ICameraFeatureProxy_getFeatureType(swigCPtr);
    // If the native call left an exception in PendingExceptionHolder, that exception is taken and
    // thrown here instead of returning ret.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual CaptureParameterTypeVector listSupportedCaptureParameterTypes() {
    // The returned vector is created as owner (true), so disposing it frees its native storage.
    var ret = new CaptureParameterTypeVector(VisionNativeMethods.CSharp_ICameraFeatureProxy_listSupportedCaptureParameterTypes(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(CaptureParameterTypeProxy captureParameterType) {
    // The enum crosses the boundary as its int value.
    var ret = VisionNativeMethods.CSharp_ICameraFeatureProxy_isSupported(swigCPtr, (int)captureParameterType);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual ICaptureParameterProxy createCaptureParameter(CaptureParameterTypeProxy type) {
    var hPtr = VisionNativeMethods.CSharp_ICameraFeatureProxy_createCaptureParameter(swigCPtr, (int)type);
    // Unlike the feature getters, this builds the new parameter proxy as owner (true), so its
    // Dispose or finalizer deletes it; a zero pointer returns null.
    var ret = (hPtr == IntPtr.Zero) ? null : new ICaptureParameterProxy(hPtr, true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Static, so it accepts null, which getCPtr turns into a zero handle. The result is non-owning
  /// (false), so disposing it leaves the feature intact; a zero pointer gives null.
  /// </summary>
  public static ICameraFeatureBasicProxy getCameraFeatureBasic(ICameraFeatureProxy iObj) {
    var hPtr = VisionNativeMethods.CSharp_ICameraFeatureProxy_getCameraFeatureBasic(ICameraFeatureProxy.getCPtr(iObj));
    var ret = (hPtr == IntPtr.Zero) ? null : new ICameraFeatureBasicProxy(hPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICameraFeatureImageProxy getCameraFeatureImage(ICameraFeatureProxy iObj) {
    var hPtr = VisionNativeMethods.CSharp_ICameraFeatureProxy_getCameraFeatureImage(ICameraFeatureProxy.getCPtr(iObj));
    var ret = (hPtr == IntPtr.Zero) ? null : new ICameraFeatureImageProxy(hPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICameraFeatureVideoProxy getCameraFeatureVideo(ICameraFeatureProxy iObj) {
    var hPtr = VisionNativeMethods.CSharp_ICameraFeatureProxy_getCameraFeatureVideo(ICameraFeatureProxy.getCPtr(iObj));
    var ret = (hPtr == IntPtr.Zero) ? null : new ICameraFeatureVideoProxy(hPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICameraFeatureFocusProxy getCameraFeatureFocus(ICameraFeatureProxy iObj) {
    var hPtr = VisionNativeMethods.CSharp_ICameraFeatureProxy_getCameraFeatureFocus(ICameraFeatureProxy.getCPtr(iObj));
    var ret = (hPtr == IntPtr.Zero) ? null : new ICameraFeatureFocusProxy(hPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICameraFeaturePanoramaProxy getCameraFeaturePanorama(ICameraFeatureProxy iObj) {
    var hPtr = VisionNativeMethods.CSharp_ICameraFeatureProxy_getCameraFeaturePanorama(ICameraFeatureProxy.getCPtr(iObj));
    var ret = (hPtr == IntPtr.Zero) ? null : new ICameraFeaturePanoramaProxy(hPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
