/*
 * Wraps a native intrinsic imaging property and exposes its linked IIntrinsicImagePropertyProxy
 * through the static getContractProperty. The handle in swigCPtr drives every native call,
 * equality and hashing, and Dispose zeroes it.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using Brimeto.ContractsProxy.Wrapper;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

public class IImagePropertyIntrinsicProxy : IImagingPropertyProxy {
  HandleRef swigCPtr;

  public IImagePropertyIntrinsicProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyIntrinsicProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyIntrinsicProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyIntrinsicProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Deletion happens only for an owned, nonzero handle, so a wrapper built with cMemoryOwn
        // false never deletes here.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyIntrinsicProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
	bool equal = false;
	if (obj is IImagePropertyIntrinsicProxy)
	  equal = (((IImagePropertyIntrinsicProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
	return equal;
  }

  public override int GetHashCode() {
	return (int)this.swigCPtr.Handle.ToInt64();
  }

  public static IIntrinsicImagePropertyProxy getContractProperty(IImagePropertyIntrinsicProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyIntrinsicProxy_getContractProperty(IImagePropertyIntrinsicProxy.getCPtr(iObj));
    IIntrinsicImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IIntrinsicImagePropertyProxy(cPtr, false);
    // The exception is thrown before return, so a caller never gets a wrapper from a failed native
    // call.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
