/*
 * Base wrapper for a native capture parameter, pairing a native handle with an ownership flag that
 * decides whether Dispose deletes the native object. getType reads the parameter's kind from
 * native code. Each static accessor asks the native side for a specific parameter view of an
 * object. It returns null when the answer is a zero pointer, and otherwise a wrapper that does not
 * own the returned memory. Every native call is followed by a check of PendingExceptionHolder,
 * which rethrows a native failure as a C# exception. Disposal can run from an explicit call or
 * from the finalizer, and it deletes at most once.
 */
using System;

namespace TorvaDor.DriverProxy.Vision.Wrapper {
using System.Runtime.InteropServices;

using System;
using System.Runtime.InteropServices;
using CaptureParameters;

public class ICaptureParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived wrappers can clear it in their own Dispose before the base runs.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Only code in this assembly creates base wrappers directly; cMemoryOwn true makes this wrapper
  /// responsible for deleting the native object.
  /// </summary>
  internal ICaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object yields a zero handle, so the static accessors take a null iObj without a
  /// NullReferenceException and pass the zero pointer on to native code.
  /// </summary>
  internal static HandleRef GetHandleRef(ICaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed; Dispose then suppresses any further finalization.
  /// </summary>
  ~ICaptureParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance serializes concurrent Dispose calls so the ownership check and the
    // delete cannot interleave.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose skips the delete instead
          // of freeing the native object twice.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterProxy(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the native object, so later
        // calls through this wrapper pass a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is identity of the native pointer: a wrapper that owns the object and one that does
  /// not are equal, and any two disposed wrappers are equal because both hold zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICaptureParameterProxy)
      equal = (((ICaptureParameterProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  /// <summary>
  /// Only the low 32 bits are kept, for example 0x0000000100000040 gives 0x40, so pointers that
  /// differ only above bit 31 collide.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native type code is cast to CaptureParameterTypeProxy without checking that it is a
  /// defined member.
  /// </summary>
  public virtual CaptureParameterTypeProxy getType() {
    CaptureParameterTypeProxy ret = (CaptureParameterTypeProxy)VisionNativeMethods.CSharp_ICaptureParameterProxy_getType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Passes iObj's handle to native code, which answers with a pointer to the brightness view of
  /// that object or zero.
  /// </summary>
  public static ICaptureParameterBrightnessProxy getCaptureParameterBrightness(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterBrightness(ICaptureParameterProxy.GetHandleRef(iObj));
    // A zero pointer becomes null, so callers must null-check. Otherwise the wrapper is built with
    // cMemoryOwn false, so disposing it drops the handle without deleting the native object.
    ICaptureParameterBrightnessProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterBrightnessProxy(cPtr, false);
    // The exception check comes after the wrapper is built; on a native failure the non-owning
    // wrapper is discarded and the pending exception is thrown.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern as getCaptureParameterBrightness: null for a zero pointer, otherwise a non-owning
  /// frame wrapper.
  /// </summary>
  public static ICaptureParameterFrameProxy getCaptureParameterFrame(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterFrame(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterFrameProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICaptureParameterFrameRateMaximumProxy getCaptureParameterFrameRateMaximum(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterFrameRateMaximum(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterFrameRateMaximumProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterFrameRateMaximumProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning panorama-overlap wrapper, or null when the native side answers with zero.
  /// </summary>
  public static ICaptureParameterPanoramaOverlapProxy getCaptureParameterPanoramaOverlap(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaOverlap(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterPanoramaOverlapProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterPanoramaOverlapProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICaptureParameterImageFormatProxy getCaptureParameterImageFormat(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterImageFormat(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterImageFormatProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning image-resolution wrapper, or null when the native side answers with zero.
  /// </summary>
  public static ICaptureParameterImageResolutionProxy getCaptureParameterImageResolution(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterImageResolution(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterImageResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterImageResolutionProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICaptureParameterOpticalZoomProxy getCaptureParameterOpticalZoom(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterOpticalZoom(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterOpticalZoomProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterOpticalZoomProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICaptureParameterSharpnessProxy getCaptureParameterSharpness(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterSharpness(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterSharpnessProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterSharpnessProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICaptureParameterVideoQualityProxy getCaptureParameterVideoQuality(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterVideoQuality(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterVideoQualityProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoQualityProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICaptureParameterVideoDigitalZoomProxy getCaptureParameterVideoDigitalZoom(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterVideoDigitalZoom(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterVideoDigitalZoomProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoDigitalZoomProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning video-resolution wrapper, or null when the native side answers with zero.
  /// </summary>
  public static ICaptureParameterVideoResolutionProxy getCaptureParameterVideoResolution(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterVideoResolution(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterVideoResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoResolutionProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICaptureParameterWhiteBalanceProxy getCaptureParameterWhiteBalance(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterWhiteBalance(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterWhiteBalanceProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterWhiteBalanceProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICaptureParameterBrightnessReferenceWindowProxy getCaptureParameterBrightnessReferenceWindow(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterBrightnessReferenceWindow(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterBrightnessReferenceWindowProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterBrightnessReferenceWindowProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The ICaptureParameterPanoramaResolutionProxy constructor upcasts this pointer for its base
  /// class; passing false there means neither layer deletes the native object.
  /// </summary>
  public static ICaptureParameterPanoramaResolutionProxy getCaptureParameterPanoramaResolution(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaResolution(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterPanoramaResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterPanoramaResolutionProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICaptureParameterDynamicRangeProxy getCaptureParameterDynamicRange(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterDynamicRange(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterDynamicRangeProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterDynamicRangeProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Last accessor in the set; it follows the same rules on null, ownership and pending exceptions
  /// as the others.
  /// </summary>
  public static ICaptureParameterPanoramaExposureModeProxy getCaptureParameterPanoramaExposureMode(ICaptureParameterProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaExposureMode(ICaptureParameterProxy.GetHandleRef(iObj));
    ICaptureParameterPanoramaExposureModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterPanoramaExposureModeProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
