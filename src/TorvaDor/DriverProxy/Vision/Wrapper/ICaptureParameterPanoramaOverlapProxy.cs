/*
 * Wraps the overlap setting of a native panoramic capture parameter as a plain int with
 * native-reported minimum and maximum. The constructor gives an upcast copy of the pointer to the
 * IPanoramicCaptureParameterProxy base and keeps the original for these calls. Dispose handles
 * this level first and then runs the base Dispose. No bounds are applied here: values go to native
 * code as given, and any native error comes back through the pending-exception check after each
 * call.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;

public class ICaptureParameterPanoramaOverlapProxy : IPanoramicCaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base, whose swigCMemOwn field this class's Dispose checks and clears.
  /// </summary>
  public ICaptureParameterPanoramaOverlapProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterPanoramaOverlapProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterPanoramaOverlapProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterPanoramaOverlapProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterPanoramaOverlapProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    public override bool Equals(object obj) {
        var equal = false;
        if (obj is ICaptureParameterPanoramaOverlapProxy)
            equal = ((ICaptureParameterPanoramaOverlapProxy) obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equal;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }

  public virtual int getOverlap() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlap(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// A caller can read getOverlapMinimum and getOverlapMaximum first to choose a value in range,
  /// since this method forwards overlap unchanged.
  /// </summary>
  public virtual void setOverlap(int overlap) {
    VisionNativeMethods.CSharp_ICaptureParameterPanoramaOverlapProxy_setOverlap(swigCPtr, overlap);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual int getOverlapMaximum() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlapMaximum(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getOverlapMinimum() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlapMinimum(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}
}
