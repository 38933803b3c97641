/*
 * Exposes one native imaging property through a managed wrapper that reports the property type and
 * gives access to a linked contract property. Lifetime follows the ownership flag chosen at
 * construction. Dispose, whether called directly or by the finalizer, releases the derived native
 * object before chaining to the base wrapper.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using Brimeto.ContractsProxy.Wrapper;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

public class IImagePropertyExtrinsicEdmRelativeToTelescopeProxy : IImagingPropertyProxy {
  /// <summary>
  /// Holds the derived native address; after Dispose it is a zero handle, and methods then pass
  /// zero to native code.
  /// </summary>
  HandleRef swigCPtr;

  public IImagePropertyExtrinsicEdmRelativeToTelescopeProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyExtrinsicEdmRelativeToTelescopeProxy obj) {
    // A null argument maps to a zero handle, so static calls such as getContractProperty need no
    // null check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyExtrinsicEdmRelativeToTelescopeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
	bool equal = false;
	if (obj is IImagePropertyExtrinsicEdmRelativeToTelescopeProxy)
	  equal = (((IImagePropertyExtrinsicEdmRelativeToTelescopeProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
	return equal;
  }

  public override int GetHashCode() {
	return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override ImagingPropertyTypeProxy getImagingPropertyType() {
    int ret = VisionNativeMethods.CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getImagingPropertyType(swigCPtr);
    // The native call returns normally and records failure in the holder, so this check must
    // follow the call to surface that error.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return (ImagingPropertyTypeProxy)ret;
  }

  public static IExtrinsicEdmRelativeToTelescopeImagePropertyProxy getContractProperty(IImagePropertyExtrinsicEdmRelativeToTelescopeProxy iObj) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getContractProperty(IImagePropertyExtrinsicEdmRelativeToTelescopeProxy.getCPtr(iObj));
    IExtrinsicEdmRelativeToTelescopeImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IExtrinsicEdmRelativeToTelescopeImagePropertyProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
