/*
 * Holds a native video-streaming update event behind a handle and frees it at most once, and only
 * when this wrapper owns it. Creating one from an image capture makes a new owned native object.
 * getImageCapture hands back a borrowed view of the associated capture. Both native calls are
 * followed by a check that rethrows any exception left pending by native code.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
  using System;
  using CaptureParameters;

  public class VideoStreamingUpdateEventProxy : IDisposable
  {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose deletes the native object; when false, the native memory belongs
    /// elsewhere and is only forgotten.
    /// </summary>
    protected bool swigCMemOwn;

    public VideoStreamingUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn)
    {
      this.swigCMemOwn = cMemoryOwn;
      this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static System.Runtime.InteropServices.HandleRef getCPtr(VideoStreamingUpdateEventProxy obj)
    {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
      // failing in managed code.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~VideoStreamingUpdateEventProxy()
    {
      this.Dispose();
    }

    /// <summary>
    /// Runs under a lock on this instance so that a finalizer and an explicit call cannot both
    /// delete the native object. Clearing the ownership flag and zeroing the handle makes any later
    /// call do nothing.
    /// </summary>
    public virtual void Dispose()
    {
      VideoStreamingUpdateEventProxy videoStreamingUpdateEventProxy = this;
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter(videoStreamingUpdateEventProxy, ref lockTaken);
        if (this.swigCPtr.Handle != IntPtr.Zero)
        {
          if (this.swigCMemOwn)
          {
            this.swigCMemOwn = false;
            VisionNativeMethods.CSharp_delete_VideoStreamingUpdateEventProxy(this.swigCPtr);
          }
          this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
      finally
      {
        if (lockTaken)
          System.Threading.Monitor.Exit(videoStreamingUpdateEventProxy);
      }
    }

    /// <summary>
    /// Two wrappers are equal when they refer to the same native address, whether or not either one
    /// owns it.
    /// </summary>
    public override bool Equals(object obj)
    {
      bool flag = false;
      if (obj is VideoStreamingUpdateEventProxy)
        flag = ((VideoStreamingUpdateEventProxy) obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
      return flag;
    }

    public override int GetHashCode()
    {
      // On 64-bit handles the cast keeps only the low 32 bits, so different addresses can share a
      // hash code.
      return (int) this.swigCPtr.Handle.ToInt64();
    }

    public VideoStreamingUpdateEventProxy(IImageCaptureProxy imageCapture)
      : this(VisionNativeMethods.CSharp_new_VideoStreamingUpdateEventProxy(IImageCaptureProxy.getCPtr(imageCapture)), true)
    {
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException)
        throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }

    public IImageCaptureProxy getImageCapture()
    {
      // The wrapper is created with ownership false, so disposing it leaves the native capture
      // object alive.
      IImageCaptureProxy imageCaptureProxy = new IImageCaptureProxy(VisionNativeMethods.CSharp_VideoStreamingUpdateEventProxy_getImageCapture(this.swigCPtr), false);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException)
        throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return imageCaptureProxy;
    }
  }
}
