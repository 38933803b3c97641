/*
 * Wraps a native imaging property that reports an integer ID, and is layered on
 * IImagingPropertyProxy. The base holds the upcast pointer, while this class keeps the original
 * pointer for its own delete and getID calls. Dispose clears this handle and the shared ownership
 * flag before calling the base, so the native object is deleted only once. getID throws any
 * exception the native call left in PendingExceptionHolder instead of returning.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using VisionNativeMethods = global::CaptureParameters.VisionNativeMethods;

public class ICameraImagePropertyCameraIdProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast form of the pointer, and the raw pointer is kept here for the ID
  /// call.
  /// </summary>
  public ICameraImagePropertyCameraIdProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraImagePropertyCameraIdProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraImagePropertyCameraIdProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraImagePropertyCameraIdProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared ownership flag here stops base.Dispose from deleting the same
          // object again.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraImagePropertyCameraIdProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    var result = false;
    if (obj is ICameraImagePropertyCameraIdProxy) {
      ICameraImagePropertyCameraIdProxy ptr = (ICameraImagePropertyCameraIdProxy)obj;
      result = (swigCPtr.Handle.ToInt64() == ptr.swigCPtr.Handle.ToInt64());
    }
    return result;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getID() {
    var ret = VisionNativeMethods.CSharp_ICameraImagePropertyCameraIdProxy_getID(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
