/*
 * Wraps a native white-balance imaging property and adds one query on top of the base proxy's
 * handle and ownership handling.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
public class IImagePropertyWhiteBalanceProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the address returned by the upcast call, while this class keeps cPtr itself,
  /// so the two private handles may differ. Ownership is recorded only once, in the base's
  /// swigCMemOwn.
  /// </summary>
  public IImagePropertyWhiteBalanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertyWhiteBalanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyWhiteBalanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyWhiteBalanceProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears the shared ownership flag before the native delete. The base Dispose that follows then
  /// finds the flag false and only zeroes its own handle, so the object is never deleted twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertyWhiteBalanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImagePropertyWhiteBalanceProxy)
      equal = (((IImagePropertyWhiteBalanceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual WhiteBalanceTypeProxy getWhiteBalanceType() {
    int ret = VisionNativeMethods.CSharp_IImagePropertyWhiteBalanceProxy_getWhiteBalanceType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    // The native int is cast straight to the enum, so a value with no named member still converts
    // without error.
    return (WhiteBalanceTypeProxy)ret;
  }

}

}
