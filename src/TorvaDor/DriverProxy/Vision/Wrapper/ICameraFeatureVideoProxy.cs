/*
 * Extends the camera feature proxy with video control. Callers can register and remove listeners,
 * read the streaming state, and start, stop or change a stream using a vector of capture
 * parameters. They can also swap a communicator and fetch an image calibration container. Each
 * method forwards this class's own handle to a VisionNativeMethods call, then throws any exception
 * left in PendingExceptionHolder. One native object is held through two handles: the base keeps
 * the upcast pointer for generic feature calls, and this class keeps the original pointer for
 * video calls. Dispose clears the derived handle first and then the base handle.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using VisionNativeMethods = global::CaptureParameters.VisionNativeMethods;

public class ICameraFeatureVideoProxy : ICameraFeatureProxy {
  /// <summary>
  /// Pointer as the derived native type. It hides the base's private field of the same name, which
  /// holds the upcast pointer instead.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call, because the base-class native
  /// functions take that form, while the raw pointer is kept here. Both levels share one ownership
  /// flag through the protected field.
  /// </summary>
  public ICameraFeatureVideoProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureVideoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureVideoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared flag before the delete means base.Dispose below sees false and
          // only zeroes its own handle, so the native object is deleted once, through the derived
          // delete function.
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraFeatureVideoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs inside the same lock, after the derived handle is cleared; base.Dispose then zeroes
      // the upcast handle.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    var result = false;
    if (obj is ICameraFeatureVideoProxy) {
      ICameraFeatureVideoProxy ptr = (ICameraFeatureVideoProxy)obj;
      // Compares the derived handles only; any object that is not an ICameraFeatureVideoProxy is
      // never equal through this override.
      result = (swigCPtr.Handle.ToInt64() == ptr.swigCPtr.Handle.ToInt64());
    }
    return result;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addVideoStreamingUpdateListener(IVideoStreamingUpdateListenerProxy listener) {
    // Only the listener's native pointer is passed, and this proxy keeps no managed reference to
    // the listener; a null listener is sent as a zero handle.
    VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_addVideoStreamingUpdateListener(swigCPtr, IVideoStreamingUpdateListenerProxy.getCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void removeVideoStreamingUpdateListener(IVideoStreamingUpdateListenerProxy listener) {
    VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener(swigCPtr, IVideoStreamingUpdateListenerProxy.getCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void addStreamingStateChangedListener(global::TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
    // The listener type comes from the Common wrapper namespace but gets the same
    // null-to-zero-handle treatment from its getCPtr.
    VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_addStreamingStateChangedListener(swigCPtr, global::TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void removeStreamingStateChangedListener(global::TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
    VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_removeStreamingStateChangedListener(swigCPtr, global::TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual global::TorvaDor.DriverProxy.Common.Wrapper.StreamingStateProxy getVideoStreamingState() {
    // The native int is cast to StreamingStateProxy; in C# that cast succeeds even for a value
    // with no named member.
    var ret = (global::TorvaDor.DriverProxy.Common.Wrapper.StreamingStateProxy)VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_getVideoStreamingState(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void startVideo(ICaptureParameterVector captureParameters) {
    // The vector is passed by handle and is not copied here; a null vector becomes a zero handle.
    VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_startVideo(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void stopVideo() {
    VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_stopVideo(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void changeVideo(ICaptureParameterVector captureParameters) {
    // Takes the same parameter vector form as startVideo, and a null vector again becomes a zero
    // handle.
    VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_changeVideo(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy getCommunicator() {
    var hPtr = VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_getCommunicator(swigCPtr);
    // The communicator proxy is non-owning (false), so disposing it does not delete the native
    // communicator; a zero pointer returns null.
    var ret = (hPtr == IntPtr.Zero) ? null : new global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy(hPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void setCommunicator(global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy communicator) {
    // Passes only the communicator's pointer; a null communicator is sent as a zero handle.
    VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_setCommunicator(swigCPtr, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.getCPtr(communicator));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual ImagePropertyContainerProxy getImageCalibration(double ha, double va) {
    var hPtr = VisionNativeMethods.CSharp_ICameraFeatureVideoProxy_getImageCalibration(swigCPtr, ha, va);
    // The returned container is created as owner (true), so disposing it frees the native
    // container; a zero pointer returns null.
    var ret = (hPtr == IntPtr.Zero) ? null : new ImagePropertyContainerProxy(hPtr, true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
