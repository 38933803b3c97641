/*
 * Wraps a native imaging property that reports an orientation as text, layered on
 * IImagingPropertyProxy. The base holds the upcast pointer, and this class keeps the original
 * pointer for its own delete and getOrientation calls. Dispose zeroes this handle and clears the
 * shared ownership flag before calling base.Dispose, so only the derived delete function frees the
 * native object. A pending native exception is thrown in place of the returned string.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using VisionNativeMethods = global::CaptureParameters.VisionNativeMethods;

public class ICameraImagePropertyOrientationProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base; the raw pointer stays here.
  /// </summary>
  public ICameraImagePropertyOrientationProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraImagePropertyOrientationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraImagePropertyOrientationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraImagePropertyOrientationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraImagePropertyOrientationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    var result = false;
    if (obj is ICameraImagePropertyOrientationProxy) {
      ICameraImagePropertyOrientationProxy ptr = (ICameraImagePropertyOrientationProxy)obj;
      result = (swigCPtr.Handle.ToInt64() == ptr.swigCPtr.Handle.ToInt64());
    }
    return result;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual string getOrientation() {
    // The value comes back as a string; if an exception is pending, it is thrown instead of
    // returning the string.
    var ret = VisionNativeMethods.CSharp_ICameraImagePropertyOrientationProxy_getOrientation(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
