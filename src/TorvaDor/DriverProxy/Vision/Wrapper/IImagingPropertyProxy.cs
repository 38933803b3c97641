/*
 * Wraps a native imaging property behind a managed handle and converts it into its more specific
 * kinds. Each instance holds the native address plus an ownership flag. Dispose deletes the native
 * object only when that flag is set, and the finalizer runs the same path. Every native call is
 * followed by a check of VisionNativeMethods.PendingExceptionHolder, so a failure recorded on the
 * native side is raised as a managed exception. The static getters take a base proxy, ask the
 * native side for a specific view of it, and return a non-owning wrapper, or null when the native
 * call yields a zero address.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
public class IImagingPropertyProxy : IDisposable {
  /// <summary>
  /// Holds the native address together with this object, so the proxy stays reachable for the
  /// length of each native call it is passed to. It is zeroed on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this proxy must delete the native object. It is protected so derived proxies can
  /// clear it before they do their own delete.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose frees the native object: the property-specific getters pass
  /// false, and clone passes true.
  /// </summary>
  public IImagingPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers and the static getters pass a null proxy: null maps to a zero handle instead of
  /// throwing.
  /// </summary>
  public static HandleRef getCPtr(IImagingPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagingPropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises Dispose against the finalizer or another thread. Clearing swigCMemOwn
  /// before the delete and zeroing the handle make a second call do nothing except suppress
  /// finalization again. For example, an owning proxy disposed twice deletes once, and a non-owning
  /// proxy never deletes, only forgets its address.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagingPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Identity is the native address, not the managed reference. Two proxies over the same object
  /// are equal whatever their ownership, and disposed proxies, whose handles are zero, also compare
  /// equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImagingPropertyProxy)
      equal = (((IImagingPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// The cast keeps only the low 32 bits of the address, so distinct addresses can share a hash
  /// code. Equal proxies still hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Asks the native object for its kind. The int result is cast to the enum without any range
  /// check.
  /// </summary>
  public virtual ImagingPropertyTypeProxy getImagingPropertyType() {
    int ret = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagingPropertyType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return (ImagingPropertyTypeProxy)ret;
  }

  /// <summary>
  /// Returns an owning wrapper, so disposing it deletes the copy; a zero address from the native
  /// side gives null. The result is typed as the base proxy, so its specific members are reached
  /// through the static getters below.
  /// </summary>
  public virtual IImagingPropertyProxy clone() {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_clone(swigCPtr);
    IImagingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(cPtr, true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Pattern shared by every static getter here: a null iObj becomes a zero handle, a zero result
  /// becomes null, and a non-zero result is wrapped with ownership false, so disposing it never
  /// deletes the native object. Whether that object stays valid depends on its native owner, not on
  /// the returned proxy.
  /// </summary>
  public static IImagePropertyCameraSpecsProxy getImagePropertyCameraSpecs(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyCameraSpecs(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyCameraSpecsProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyCameraSpecsProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyExtrinsicCameraRelativeToTelescopeProxy getImagePropertyExtrinsicCameraRelativeToTelescope(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicCameraRelativeToTelescope(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyExtrinsicCameraRelativeToTelescopeProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy getImagePropertyExtrinsicTelescopeRelativeToInstrument(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicTelescopeRelativeToInstrument(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertySlopeDistanceProxy getImagePropertySlopeDistance(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertySlopeDistance(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertySlopeDistanceProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertySlopeDistanceProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyExtrinsicEdmRelativeToTelescopeProxy getImagePropertyExtrinsicEdmRelativeToTelescope(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicEdmRelativeToTelescope(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyExtrinsicEdmRelativeToTelescopeProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyExtrinsicEdmRelativeToTelescopeProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyIntrinsicProxy getImagePropertyIntrinsic(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyIntrinsic(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyIntrinsicProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyIntrinsicProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyIntrinsicDistortionProxy getImagePropertyIntrinsicDistortion(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyIntrinsicDistortion(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyIntrinsicDistortionProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyIntrinsicDistortionProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyIntrinsicImageProxy getImagePropertyIntrinsicImage(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyIntrinsicImage(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyIntrinsicImageProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyIntrinsicImageProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The returned proxy passes its upcast address to that class's constructor. Because it is
  /// non-owning, its Dispose only zeroes both handles.
  /// </summary>
  public static IImagePropertyWhiteBalanceProxy getImagePropertyWhiteBalance(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyWhiteBalance(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyWhiteBalanceProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyWhiteBalanceProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyJpegSettingsProxy getImagePropertyJpegSettings(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyJpegSettings(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyJpegSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyJpegSettingsProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyDigitalZoomStepProxy getImagePropertyDigitalZoomStep(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyDigitalZoomStep(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyDigitalZoomStepProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyDigitalZoomStepProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyOpticalZoomStepProxy getImagePropertyOpticalZoomStep(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyOpticalZoomStep(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyOpticalZoomStepProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyOpticalZoomStepProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICameraImagePropertyCameraIdProxy getCameraImagePropertyCameraId(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getCameraImagePropertyCameraId(IImagingPropertyProxy.getCPtr(iObj));
    ICameraImagePropertyCameraIdProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraImagePropertyCameraIdProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IImagePropertyFlipProxy getImagePropertyFlip(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getImagePropertyFlip(IImagingPropertyProxy.getCPtr(iObj));
    IImagePropertyFlipProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagePropertyFlipProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static ICameraImagePropertyOrientationProxy getCameraImagePropertyOrientation(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getCameraImagePropertyOrientation(IImagingPropertyProxy.getCPtr(iObj));
    ICameraImagePropertyOrientationProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraImagePropertyOrientationProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IVideoFrameMetaDataProxy getVideoFrameMetaData(IImagingPropertyProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagingPropertyProxy_getVideoFrameMetaData(IImagingPropertyProxy.getCPtr(iObj));
    IVideoFrameMetaDataProxy ret = (cPtr == IntPtr.Zero) ? null : new IVideoFrameMetaDataProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
