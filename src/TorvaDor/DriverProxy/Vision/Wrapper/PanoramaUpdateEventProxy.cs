/*
 * Wraps a native panorama update event object behind a handle and exposes its image index and
 * capture through native calls. After each native call, the pending exception holder is checked,
 * so native errors surface as managed exceptions. Dispose deletes the native object only when this
 * wrapper owns it, then zeroes the handle so that later calls, including the finalizer's, do
 * nothing more.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using CaptureParameters;

public class PanoramaUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PanoramaUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PanoramaUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so the native object can never be
        // deleted twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_PanoramaUpdateEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is PanoramaUpdateEventProxy)
      equal = (((PanoramaUpdateEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the address to int, which stays consistent with Equals because equal handles
    // always give equal hashes.
    return (int) this.swigCPtr.Handle.ToInt64();
  }


  public PanoramaUpdateEventProxy(ICaptureProxy capture, int index) : this(VisionNativeMethods.CSharp_new_PanoramaUpdateEventProxy(ICaptureProxy.getCPtr(capture), index), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public int getImageIndex() {
    int ret = VisionNativeMethods.CSharp_PanoramaUpdateEventProxy_getImageIndex(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public ICaptureProxy getCapture() {
    // The capture wrapper is built with ownership false, so disposing it never deletes the native
    // capture.
    ICaptureProxy ret = new ICaptureProxy(VisionNativeMethods.CSharp_PanoramaUpdateEventProxy_getCapture(swigCPtr), false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
