/*
 * Wraps a native panoramic-view camera feature. It has add/remove pairs for image, state and
 * status listeners, start and stop calls, an estimate step and a state query. Each call passes
 * swigCPtr and the argument's native handle to VisionNativeMethods, then rethrows any error left
 * in PendingExceptionHolder. estimatePanorama returns a caller-owned estimate wrapper or null.
 * Whether start and stop must be paired or ordered is left to the native side, because no state is
 * checked here.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using TorvaDor.DriverProxy.Common.Wrapper;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
/**
 * <summary>
 * This is the main application interface to the panoramic view camera functions.
 * </summary>
 */
 
public class ICameraFeaturePanoramaProxy : ICameraFeatureProxy {
  /// <summary>
  /// This type's own native pointer. ICameraFeatureProxy receives the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public ICameraFeaturePanoramaProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeaturePanoramaProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeaturePanoramaProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Native deletion happens only for an owning wrapper, and the flag is cleared first.
          VisionNativeMethods.CSharp_delete_ICameraFeaturePanoramaProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // The base wrapper is released after this level, inside the same lock.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICameraFeaturePanoramaProxy) {
      // Equality by native address.
      equal = (((ICameraFeaturePanoramaProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The hash keeps only the low 32 bits of the address.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual void addPanoramaImageListener(IPanoramaImageListenerProxy panoramaImageListener) {
    // Only the listener's native handle crosses over. Pass the same instance to
    // removePanoramaImageListener to unregister it.
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_addPanoramaImageListener(swigCPtr, IPanoramaImageListenerProxy.getCPtr(panoramaImageListener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void removePanoramaImageListener(IPanoramaImageListenerProxy panoramaImageListener) {
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_removePanoramaImageListener(swigCPtr, IPanoramaImageListenerProxy.getCPtr(panoramaImageListener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void addPanoramaStateListener(IPanoramaStateListenerProxy panoramaStateListener) {
    // Registers a state listener. Its counterpart is removePanoramaStateListener.
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_addPanoramaStateListener(swigCPtr, IPanoramaStateListenerProxy.getCPtr(panoramaStateListener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void removePanoramaStateListener(IPanoramaStateListenerProxy panoramaStateListener) {
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_removePanoramaStateListener(swigCPtr, IPanoramaStateListenerProxy.getCPtr(panoramaStateListener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void addPanoramaStatusListener(IPanoramaStatusListenerProxy panoramaStatusListener) {
    // Registers a status listener. A null listener goes through as a zero handle.
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_addPanoramaStatusListener(swigCPtr, IPanoramaStatusListenerProxy.getCPtr(panoramaStatusListener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void removePanoramaStatusListener(IPanoramaStatusListenerProxy panoramaStatusListener) {
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_removePanoramaStatusListener(swigCPtr, IPanoramaStatusListenerProxy.getCPtr(panoramaStatusListener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void startPanorama(ICaptureParameterVector captureParameters) {
    // The capture parameters are passed by handle. Errors raised while starting come back as the
    // pending exception.
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_startPanorama(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void stopPanorama() {
    // Takes no arguments and only forwards the stop request.
    VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_stopPanorama(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual IPanoramaEstimateProxy estimatePanorama(ICaptureParameterVector captureParameters) {
    // Uses the same kind of parameter vector as startPanorama. A non-zero result is wrapped with
    // ownership, so the caller disposes the estimate.
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_estimatePanorama(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    IPanoramaEstimateProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IPanoramaEstimateProxy(cPtr, true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual PanoramaStateProxy getPanoramaState() {
    // The native int is converted to PanoramaStateProxy, giving a poll-style alternative to the
    // state listener.
    PanoramaStateProxy ret = (PanoramaStateProxy)VisionNativeMethods.CSharp_ICameraFeaturePanoramaProxy_getPanoramaState(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}
}
