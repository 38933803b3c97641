/*
 * Managed view of a native imaging property that reports its property type and links to a contract
 * property. Calls go through VisionNativeMethods with the address held in swigCPtr. An exception
 * left pending by native code is thrown once the call returns.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using Brimeto.ContractsProxy.Wrapper;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

public class IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy : IImagingPropertyProxy {
  HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first, with the upcast address and cMemoryOwn; swigCPtr is set only
  /// afterwards.
  /// </summary>
  public IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed so a disposed wrapper is not finalized again; the base clean-up
      // then runs whether or not a handle was present.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
	bool equal = false;
	if (obj is IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy)
	  equal = (((IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
	return equal;
  }

  public override int GetHashCode() {
	// In the default unchecked context the cast keeps the low 32 bits of the address, so
	// 0x100000010 hashes to 16 and a disposed wrapper hashes to 0.
	return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override ImagingPropertyTypeProxy getImagingPropertyType() {
    int ret = VisionNativeMethods.CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return (ImagingPropertyTypeProxy)ret;
  }

  public static IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy getContractProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy iObj) {
    // iObj may be null; its zero handle is passed to native code, and the pointer that comes back
    // decides between null and a non-owning wrapper.
    IntPtr cPtr = VisionNativeMethods.CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getCPtr(iObj));
    IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
