using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native intrinsic contract property (sensor size, principal distance and principal point in pixels).
/// Each getter reads the native value again.
/// </summary>
public class IIntrinsicImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IIntrinsicImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IIntrinsicImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIntrinsicImagePropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IIntrinsicImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getWidthInPixel() {
    int ret = VisionNativeMethods.CSharp_IIntrinsicImagePropertyProxy_getWidthInPixel(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getHeightInPixel() {
    int ret = VisionNativeMethods.CSharp_IIntrinsicImagePropertyProxy_getHeightInPixel(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual double getPrincipalDistanceInPixel() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual double getPrincipalPointColumnInPixel() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual double getPrincipalPointRowInPixel() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }
}

}
