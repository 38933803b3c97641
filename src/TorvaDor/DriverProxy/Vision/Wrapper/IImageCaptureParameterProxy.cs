/*
 * Wraps a native image capture parameter that extends the capture parameter base: the base
 * receives the upcast pointer, while this class keeps the derived one.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IImageCaptureParameterProxy : ICaptureParameterProxy {
  private HandleRef swigCPtr;

  internal IImageCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::CaptureParameters.VisionNativeMethods.CSharp_IImageCaptureParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IImageCaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived pointer and clears the shared ownership flag, so base.Dispose only
  /// resets its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
	  if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
	    swigCMemOwn = false;
	    global::CaptureParameters.VisionNativeMethods.CSharp_delete_IImageCaptureParameterProxy(swigCPtr);
	  }
	  swigCPtr = new HandleRef(null, IntPtr.Zero);
	  GC.SuppressFinalize(this);
	  base.Dispose();
	}
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImageCaptureParameterProxy)
      equal = (((IImageCaptureParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // The hash code comes from the derived address, truncated to 32 bits.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}
}
