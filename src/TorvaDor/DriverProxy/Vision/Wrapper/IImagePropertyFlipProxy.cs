/*
 * Wraps a native image-flip property and reads its flip type, converting the native integer to
 * FlipTypeProxy. Disposal deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

public class IImagePropertyFlipProxy : IImagingPropertyProxy {
  HandleRef swigCPtr;

  public IImagePropertyFlipProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyFlipProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyFlipProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyFlipProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Without ownership, only the handle is cleared and the native object is left for its
        // owner to delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyFlipProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
	bool equal = false;
	if (obj is IImagePropertyFlipProxy)
	  equal = (((IImagePropertyFlipProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
	return equal;
  }

  public override int GetHashCode() {
	return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual FlipTypeProxy getFlipType() {
    int ret = VisionNativeMethods.CSharp_IImagePropertyFlipProxy_getFlipType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    // The enum cast does no range check, so an integer with no FlipTypeProxy member comes back as
    // an unnamed enum value.
    return (FlipTypeProxy)ret;
  }

}

}
