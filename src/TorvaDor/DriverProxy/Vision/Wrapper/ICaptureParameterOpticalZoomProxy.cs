/*
 * Controls the optical zoom of a native capture object through integer zoom steps. Unlike most of
 * the capture parameter proxies here, this class has no base proxy. It holds its own pointer and
 * ownership flag, and its Dispose frees the native object only when swigCMemOwn is set. The step
 * count, the current step and the magnification for each step all come from the native side. Steps
 * pass to native code as plain ints with no range check made here.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;

public class ICaptureParameterOpticalZoomProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This is true when this wrapper must delete the native object on Dispose. It is protected so
  /// subclasses can read and clear it.
  /// </summary>
  protected bool swigCMemOwn;

  public ICaptureParameterOpticalZoomProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterOpticalZoomProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterOpticalZoomProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterOpticalZoomProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // With no base class, Dispose ends here. Suppressing finalization keeps the finalizer from
      // calling Dispose a second time.
      GC.SuppressFinalize(this);
    }
  }

    public override bool Equals(object obj) {
        var equal = false;
        if (obj is ICaptureParameterOpticalZoomProxy)
            equal = ((ICaptureParameterOpticalZoomProxy) obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equal;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }

  public virtual int getNumberOfSteps() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterOpticalZoomProxy_getNumberOfSteps(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getZoomStep() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterOpticalZoomProxy_getZoomStep(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void setZoomStep(int step) {
    VisionNativeMethods.CSharp_ICaptureParameterOpticalZoomProxy_setZoomStep(swigCPtr, step);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual double getMagnification(int zoomStep) {
    double ret = VisionNativeMethods.CSharp_ICaptureParameterOpticalZoomProxy_getMagnification(swigCPtr, zoomStep);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}
}
