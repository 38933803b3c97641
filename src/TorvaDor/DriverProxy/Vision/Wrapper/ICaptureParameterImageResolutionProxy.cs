/*
 * Wraps the resolution setting of a native image capture parameter, with resolutions exchanged as
 * ResolutionProxy values cast through int. A caller lists or tests the supported resolutions, then
 * reads or sets the current one. Each native call is followed by the pending-exception check,
 * which turns a native error into a thrown managed exception. Lifetime and equality follow the
 * shared capture parameter proxy pattern.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;

public class ICaptureParameterImageResolutionProxy : IImageCaptureParameterProxy {
  private HandleRef swigCPtr;

  public ICaptureParameterImageResolutionProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterImageResolutionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterImageResolutionProxy obj) {
    // The method is static so it accepts null: a null proxy yields a zero handle, which native
    // calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterImageResolutionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterImageResolutionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    public override bool Equals(object obj) {
        var equal = false;
        if (obj is ICaptureParameterImageResolutionProxy)
            equal = ((ICaptureParameterImageResolutionProxy) obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equal;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }

  public virtual ResolutionVector listSupportedResolutions() {
    ResolutionVector ret = new ResolutionVector(VisionNativeMethods.CSharp_ICaptureParameterImageResolutionProxy_listSupportedResolutions(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(ResolutionProxy imageResolution) {
    // The check runs natively, and nothing here stops setResolution from being called with a value
    // this returned false for.
    bool ret = VisionNativeMethods.CSharp_ICaptureParameterImageResolutionProxy_isSupported(swigCPtr, (int)imageResolution);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual ResolutionProxy getResolution() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterImageResolutionProxy_getResolution(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    // A native value of 7 becomes (ResolutionProxy)7 even if no member has that value, because
    // enum casts are not checked.
    return (ResolutionProxy)ret;
  }

  public virtual void setResolution(ResolutionProxy resolution) {
    VisionNativeMethods.CSharp_ICaptureParameterImageResolutionProxy_setResolution(swigCPtr, (int)resolution);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}
}
