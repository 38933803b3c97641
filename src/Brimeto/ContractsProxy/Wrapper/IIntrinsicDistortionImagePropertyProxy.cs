using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace Brimeto.ContractsProxy.Wrapper {

/// <summary>
/// Wraps the native distortion contract property (lens type and distortion coefficients).
/// Each getter reads the native value again.
/// </summary>
public class IIntrinsicDistortionImagePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IIntrinsicDistortionImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IIntrinsicDistortionImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIntrinsicDistortionImagePropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IIntrinsicDistortionImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual Brimeto.Contracts.SpatialImaging.LensType getLens() {
    int ret = VisionNativeMethods.CSharp_IIntrinsicDistortionImagePropertyProxy_getLens(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return (Brimeto.Contracts.SpatialImaging.LensType)ret;
  }

  public virtual double getAngularMagnification() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicDistortionImagePropertyProxy_getAngularMagnification(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual double getSymmetric2() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric2(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual double getSymmetric4() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric4(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual double getSymmetric6() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric6(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual double getSymmetric8() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric8(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual double getAsymmetricRow() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual double getAsymmetricCol() {
    double ret = VisionNativeMethods.CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }
}

}
