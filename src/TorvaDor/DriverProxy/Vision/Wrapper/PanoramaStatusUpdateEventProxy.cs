/*
 * Wraps a native event that carries a panorama estimate. Creating one passes the estimate's native
 * handle, or a zero handle for null, to the native constructor. The new event is owned, so it is
 * deleted on Dispose or finalization. getEstimate returns a fresh wrapper around the native
 * estimate on every call.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using CaptureParameters;

public class PanoramaStatusUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PanoramaStatusUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PanoramaStatusUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaStatusUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_PanoramaStatusUpdateEventProxy(swigCPtr);
        }
        // Zeroing the handle lets a second Dispose skip deletion.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is PanoramaStatusUpdateEventProxy)
          equal = (((PanoramaStatusUpdateEventProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public PanoramaStatusUpdateEventProxy(IPanoramaEstimateProxy estimate) : this(VisionNativeMethods.CSharp_new_PanoramaStatusUpdateEventProxy(IPanoramaEstimateProxy.getCPtr(estimate)), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public IPanoramaEstimateProxy getEstimate() {
    // The wrapper is built with ownership false, so disposing it leaves the native estimate in
    // place, and each call yields a new wrapper object.
    IPanoramaEstimateProxy ret = new IPanoramaEstimateProxy(VisionNativeMethods.CSharp_PanoramaStatusUpdateEventProxy_getEstimate(swigCPtr), false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }
}
}
