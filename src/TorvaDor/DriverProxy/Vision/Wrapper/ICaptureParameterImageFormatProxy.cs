/*
 * Gives managed access to the image format of a native image capture parameter. Supported format
 * types come back as an ImageFormatTypeVector and can be tested one at a time with isSupported.
 * createImageFormat builds an IImageFormatProxy for a type, and setImageFormat then passes it to
 * native code by pointer. getImageFormat and getDefaultImageFormat wrap existing native formats
 * with ownership false. Pointer bookkeeping, Dispose and equality match the sibling proxies.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;

public class ICaptureParameterImageFormatProxy : IImageCaptureParameterProxy {
  private HandleRef swigCPtr;

  public ICaptureParameterImageFormatProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterImageFormatProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    // This pointer, not the upcast one given to the base, is the one passed to the image format
    // calls below.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterImageFormatProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterImageFormatProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means Dispose already ran, so this block is skipped. swigCMemOwn is
      // inherited from the base and is cleared before the delete, so the native object is deleted
      // once at most.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterImageFormatProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    public override bool Equals(object obj) {
        var equal = false;
        if (obj is ICaptureParameterImageFormatProxy)
            equal = ((ICaptureParameterImageFormatProxy) obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equal;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }

  public virtual ImageFormatTypeVector listSupportedImageFormatTypes() {
    ImageFormatTypeVector ret = new ImageFormatTypeVector(VisionNativeMethods.CSharp_ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(ImageFormatTypeProxy imageFormatType) {
    bool ret = VisionNativeMethods.CSharp_ICaptureParameterImageFormatProxy_isSupported(swigCPtr, (int)imageFormatType);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual IImageFormatProxy createImageFormat(ImageFormatTypeProxy imageFormatType) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterImageFormatProxy_createImageFormat(swigCPtr, (int)imageFormatType);
    // Ownership passes to the new wrapper with true, which sets it apart from the getters below
    // that pass false.
    IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual IImageFormatProxy getImageFormat() {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterImageFormatProxy_getImageFormat(swigCPtr);
    IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void setImageFormat(IImageFormatProxy format) {
    // A null format reaches the native setter as a zero pointer by way of getCPtr.
    VisionNativeMethods.CSharp_ICaptureParameterImageFormatProxy_setImageFormat(swigCPtr, IImageFormatProxy.getCPtr(format));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual IImageFormatProxy getDefaultImageFormat() {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterImageFormatProxy_getDefaultImageFormat(swigCPtr);
    IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}
}
