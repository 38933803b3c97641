/*
 * Wraps a native image-update event built from an image capture proxy, and hands that image back
 * as a proxy. The event constructed here owns its native object; the image returned by getImage
 * does not.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
public class ImageUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ImageUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImageUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ImageUpdateEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ImageUpdateEventProxy)
      equal = (((ImageUpdateEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Only the image's native handle is passed, so the image proxy keeps its own ownership and
  /// Dispose behaviour. A null image becomes a zero handle.
  /// </summary>
  public ImageUpdateEventProxy(IImageCaptureProxy image) : this(VisionNativeMethods.CSharp_new_ImageUpdateEventProxy(IImageCaptureProxy.getCPtr(image)), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public IImageCaptureProxy getImage() {
    // Unlike the property getters, there is no zero check: a zero address yields a proxy with a
    // zero handle instead of null, and that proxy's Dispose then does nothing.
    IImageCaptureProxy ret = new IImageCaptureProxy(VisionNativeMethods.CSharp_ImageUpdateEventProxy_getImage(swigCPtr), false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
