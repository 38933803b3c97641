using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native cropping contract property (delivered image size and the source rectangle it was cut from).
/// Each getter reads the native value again.
/// </summary>
public class IIntrinsicCroppingPropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IIntrinsicCroppingPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IIntrinsicCroppingPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIntrinsicCroppingPropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IIntrinsicCroppingPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getImageWidth() {
    int ret = VisionNativeMethods.CSharp_IIntrinsicCroppingPropertyProxy_getImageWidth(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getImageHeight() {
    int ret = VisionNativeMethods.CSharp_IIntrinsicCroppingPropertyProxy_getImageHeight(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getSourceColumnInPixel() {
    int ret = VisionNativeMethods.CSharp_IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getSourceRowInPixel() {
    int ret = VisionNativeMethods.CSharp_IIntrinsicCroppingPropertyProxy_getSourceRowInPixel(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getSourceWidthInPixel() {
    int ret = VisionNativeMethods.CSharp_IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getSourceHeightInPixel() {
    int ret = VisionNativeMethods.CSharp_IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }
}

}
