/*
 * Wraps a native JPEG-settings imaging property and reads its quality as a double straight from
 * native code, with no scaling or range check here. The ownership chosen at construction decides
 * whether Dispose deletes the native object.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

public class IImagePropertyJpegSettingsProxy : IImagingPropertyProxy {
  HandleRef swigCPtr;

  public IImagePropertyJpegSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyJpegSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyJpegSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyJpegSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the wrapper is already disposed; only the finalizer suppression and
      // base clean-up still run.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyJpegSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
	bool equal = false;
	if (obj is IImagePropertyJpegSettingsProxy)
	  equal = (((IImagePropertyJpegSettingsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
	return equal;
  }

  public override int GetHashCode() {
	return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getQuality() {
    double ret = VisionNativeMethods.CSharp_IImagePropertyJpegSettingsProxy_getQuality(swigCPtr);
    // If native code left an exception pending, it is thrown and the value read above is
    // discarded.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }
}

}
