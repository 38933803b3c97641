/*
 * Wraps a native intrinsic-distortion imaging property. Its only extra operation is the static
 * getContractProperty, which fetches the linked contract property and wraps it without taking
 * ownership. Disposal deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using Brimeto.ContractsProxy.Wrapper;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

public class IImagePropertyIntrinsicDistortionProxy : IImagingPropertyProxy {
  /// <summary>
  /// Held separately from the address given to the base, so calls specific to this class always get
  /// the derived address.
  /// </summary>
  HandleRef swigCPtr;

  public IImagePropertyIntrinsicDistortionProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyIntrinsicDistortionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyIntrinsicDistortionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyIntrinsicDistortionProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Dispose holds lock(this), so concurrent calls run one after another and only the first sees
    // a nonzero handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyIntrinsicDistortionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
	bool equal = false;
	if (obj is IImagePropertyIntrinsicDistortionProxy)
	  equal = (((IImagePropertyIntrinsicDistortionProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
	return equal;
  }

  public override int GetHashCode() {
	return (int)this.swigCPtr.Handle.ToInt64();
  }

  public static IIntrinsicDistortionImagePropertyProxy getContractProperty(IImagePropertyIntrinsicDistortionProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyIntrinsicDistortionProxy_getContractProperty(IImagePropertyIntrinsicDistortionProxy.getCPtr(iObj));
    IIntrinsicDistortionImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IIntrinsicDistortionImagePropertyProxy(cPtr, false);
    // The wrapper from the line above already exists when a pending exception is thrown; because
    // it is non-owning, it is dropped without deleting anything.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
