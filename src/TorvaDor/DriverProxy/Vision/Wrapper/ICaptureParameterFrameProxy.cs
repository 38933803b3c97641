/*
 * Exposes the frame setting of a native panoramic capture parameter: it lists frame types, builds
 * a frame for a type, and reads the current or default frame or replaces the current one. Frames
 * cross as IFrameProxy wrappers. A frame from createFrame is wrapped as owned, while getFrame and
 * getDefaultFrame wrap theirs without ownership. A caller can list the types, create a frame for
 * one, and then hand that frame to setFrame. Disposal and equality compare and release the native
 * pointer as the other capture parameter proxies do.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;

public class ICaptureParameterFrameProxy : IPanoramicCaptureParameterProxy {
  private HandleRef swigCPtr;

  public ICaptureParameterFrameProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterFrameProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterFrameProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterFrameProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    public override bool Equals(object obj) {
        var equal = false;
        if (obj is ICaptureParameterFrameProxy)
            equal = ((ICaptureParameterFrameProxy) obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equal;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }

  public virtual FrameTypeVector listAllFrameTypes() {
    // The returned list is wrapped with true as its ownership argument, the same value createFrame
    // uses to mark a returned object as owned.
    FrameTypeVector ret = new FrameTypeVector(VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_listAllFrameTypes(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy createFrame(TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy frameType) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_createFrame(swigCPtr, (int)frameType);
    // A zero pointer becomes null. Otherwise the wrapper is marked as owner with true, which sets
    // it apart from getFrame and getDefaultFrame, both of which pass false.
    TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy getFrame() {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_getFrame(swigCPtr);
    // The wrapper is built with ownership false, so it is not marked as responsible for the native
    // frame it points to.
    TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void setFrame(TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy frame) {
    // getCPtr maps a null frame to a zero handle, so null reaches the native setter as a null
    // pointer instead of throwing here.
    VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_setFrame(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy.getCPtr(frame));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy getDefaultFrame() {
    IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterFrameProxy_getDefaultFrame(swigCPtr);
    TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new TorvaDor.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}
}
