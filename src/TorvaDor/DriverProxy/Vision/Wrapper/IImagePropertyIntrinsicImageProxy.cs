/*
 * Wraps a native intrinsic image property. Its static getContractProperty returns the linked
 * property as an IIntrinsicCroppingPropertyProxy, either a non-owning wrapper or null. Lifetime,
 * equality and hashing all follow the native address held in swigCPtr.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using Brimeto.ContractsProxy.Wrapper;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

public class IImagePropertyIntrinsicImageProxy : IImagingPropertyProxy {
  HandleRef swigCPtr;

  public IImagePropertyIntrinsicImageProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyIntrinsicImageProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyIntrinsicImageProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyIntrinsicImageProxy() {
    // The finalizer reuses Dispose, so an owning wrapper that was never disposed still deletes its
    // native object when collected.
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyIntrinsicImageProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
	bool equal = false;
	// The type test admits this class and its subclasses only, so a base-typed wrapper over the
	// same native object is not equal.
	if (obj is IImagePropertyIntrinsicImageProxy)
	  equal = (((IImagePropertyIntrinsicImageProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
	return equal;
  }

  public override int GetHashCode() {
	return (int)this.swigCPtr.Handle.ToInt64();
  }

  public static IIntrinsicCroppingPropertyProxy getContractProperty(IImagePropertyIntrinsicImageProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyIntrinsicImageProxy_getContractProperty(IImagePropertyIntrinsicImageProxy.getCPtr(iObj));
    // Zero from native code means no linked property and yields null rather than a wrapper around
    // a zero address.
    IIntrinsicCroppingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IIntrinsicCroppingPropertyProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
