/*
 * Wraps a native camera feature that captures still images. There are two overloads: one uses the
 * feature's current settings, and one takes a vector of capture parameters. Each returns an
 * ICaptureProxy that owns its native capture, or null when the native side returns a zero pointer.
 * Errors from the native call are rethrown after the wrapper is built. The handle, ownership and
 * dispose rules match the other camera feature wrappers.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using TorvaDor.DriverProxy.Common.Wrapper;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
/**
 * <summary>
 * The ICameraFeatureImage interface contains functionality for handling captured images.
 * </summary>
 */
 
public class ICameraFeatureImageProxy : ICameraFeatureProxy {
  /// <summary>
  /// Derived native pointer. The base class keeps the upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  public ICameraFeatureImageProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraFeatureImageProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureImageProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureImageProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes the native object only if this wrapper owns it.
          VisionNativeMethods.CSharp_delete_ICameraFeatureImageProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICameraFeatureImageProxy) {
      // Compares by native address.
      equal = (((ICameraFeatureImageProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The address is narrowed to int for the hash.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual ICaptureProxy captureImage() {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0(swigCPtr);
    // The capture is wrapped with ownership, so the caller disposes it. If the error check below
    // throws, the unreferenced wrapper still frees it through its finalizer.
    ICaptureProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICaptureProxy(cPtr, true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual ICaptureProxy captureImage(ICaptureParameterVector captureParameters) {
    // A null parameter vector is sent as a zero handle. The result is wrapped with ownership, as
    // in the parameterless overload.
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    ICaptureProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICaptureProxy(cPtr, true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}
}
