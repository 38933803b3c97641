/*
 * Wraps a native panorama progress estimate: each getter passes the held native pointer to a
 * native call, then rethrows any exception the native side left pending before returning. The
 * wrapper deletes the native object on Dispose or finalization only when it was constructed as its
 * owner.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using TorvaDor.DriverProxy.Common.Wrapper;
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

public class IPanoramaEstimateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IPanoramaEstimateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPanoramaEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaEstimateProxy() {
  Dispose();
}

  /// <summary>
  /// In effect this runs once. The handle is zeroed after the first pass, so a second call, or the
  /// finalizer after an explicit Dispose, does no native work.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IPanoramaEstimateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramaEstimateProxy)
      equal = (((IPanoramaEstimateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Uses the low 32 bits of the native address, in line with Equals comparing addresses.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getImagesCompleted() {
    int ret = VisionNativeMethods.CSharp_IPanoramaEstimateProxy_getImagesCompleted(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getImagesTotal() {
    int ret = VisionNativeMethods.CSharp_IPanoramaEstimateProxy_getImagesTotal(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual TimeEstimateProxy getTimeEstimate() {
    // The returned wrapper is built with ownership false, so disposing it leaves the native
    // estimate alive.
    TimeEstimateProxy ret = new TimeEstimateProxy(VisionNativeMethods.CSharp_IPanoramaEstimateProxy_getTimeEstimate(swigCPtr), false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
