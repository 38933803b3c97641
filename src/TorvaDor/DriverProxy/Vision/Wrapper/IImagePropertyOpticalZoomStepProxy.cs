/*
 * Wraps a native optical-zoom-step imaging property and returns its step as the integer that
 * native code reports. Dispose, which the finalizer also reaches, deletes the native object once
 * when it is owned and then chains to the base.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

public class IImagePropertyOpticalZoomStepProxy : IImagingPropertyProxy {
  HandleRef swigCPtr;

  public IImagePropertyOpticalZoomStepProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyOpticalZoomStepProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    // cPtr is stored unconverted; only the base gets the upcast address.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyOpticalZoomStepProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyOpticalZoomStepProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyOpticalZoomStepProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
	bool equal = false;
	if (obj is IImagePropertyOpticalZoomStepProxy)
	  equal = (((IImagePropertyOpticalZoomStepProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
	return equal;
  }

  public override int GetHashCode() {
	// In the default unchecked context the low 32 bits of the address are kept, so 0x7FF000000004
	// hashes to 4.
	return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getZoomStep() {
    int ret = VisionNativeMethods.CSharp_IImagePropertyOpticalZoomStepProxy_getZoomStep(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    // The step passes through unchanged; if a native exception is pending, the caller gets that
    // exception instead.
    return ret;
  }
}

}
