/*
 * Wraps the panorama exposure mode of a native capture object, with modes passed as
 * PanoramaExposureModeProxy values cast to and from int. Like the optical zoom proxy, it stands
 * alone instead of deriving from a base proxy, so it holds both the native pointer and the
 * ownership flag. The list and isSupported calls let a caller choose a mode the native side
 * reports as supported before calling setExposureMode. Every call rethrows any exception the
 * native side left pending.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;

public class ICaptureParameterPanoramaExposureModeProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICaptureParameterPanoramaExposureModeProxy(IntPtr cPtr, bool cMemoryOwn) {
    // cMemoryOwn decides whether Dispose deletes the native object. A wrapper made with false only
    // drops its pointer.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterPanoramaExposureModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterPanoramaExposureModeProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterPanoramaExposureModeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs whether or not anything was freed, so a disposed wrapper is never finalized.
      GC.SuppressFinalize(this);
    }
  }

    public override bool Equals(object obj) {
        var equal = false;
        if (obj is ICaptureParameterPanoramaExposureModeProxy)
            equal = ((ICaptureParameterPanoramaExposureModeProxy) obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equal;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }

  public virtual PanoramaExposureModeVector listSupportedExposureModes() {
    // The list wrapper is created with true as its ownership argument, the flag value that makes
    // these proxies delete what they wrap.
    PanoramaExposureModeVector ret = new PanoramaExposureModeVector(VisionNativeMethods.CSharp_ICaptureParameterPanoramaExposureModeProxy_listSupportedExposureModes(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(PanoramaExposureModeProxy exposureMode) {
    bool ret = VisionNativeMethods.CSharp_ICaptureParameterPanoramaExposureModeProxy_isSupported(swigCPtr, (int)exposureMode);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual PanoramaExposureModeProxy getExposureMode() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterPanoramaExposureModeProxy_getExposureMode(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return (PanoramaExposureModeProxy)ret;
  }

  public virtual void setExposureMode(PanoramaExposureModeProxy exposureMode) {
    VisionNativeMethods.CSharp_ICaptureParameterPanoramaExposureModeProxy_setExposureMode(swigCPtr, (int)exposureMode);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}
}
