/*
 * Lets managed code read and change the dynamic range of a native image capture parameter,
 * exchanged as the DynamicRangeProxy enumeration. The constructor hands an upcast pointer to the
 * IImageCaptureParameterProxy base and keeps the original pointer for this class's own calls.
 * Dispose, reached directly or from the finalizer, frees the native object only when this wrapper
 * owns it and then runs the base Dispose.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;

public class ICaptureParameterDynamicRangeProxy : IImageCaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and this class keeps the original. The HandleRef ties the
  /// pointer to this wrapper, so the wrapper stays reachable while a native call uses it.
  /// </summary>
  public ICaptureParameterDynamicRangeProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterDynamicRangeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterDynamicRangeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterDynamicRangeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterDynamicRangeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    public override bool Equals(object obj) {
        var equal = false;
        if (obj is ICaptureParameterDynamicRangeProxy)
            equal = ((ICaptureParameterDynamicRangeProxy) obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equal;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }

  public virtual DynamicRangeProxy getDynamicRange() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterDynamicRangeProxy_getDynamicRange(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    // An enum cast is not checked, so a native value with no named member still comes back as that
    // number.
    return (DynamicRangeProxy)ret;
  }

  public virtual void setDynamicRange(DynamicRangeProxy dynamicRange) {
    VisionNativeMethods.CSharp_ICaptureParameterDynamicRangeProxy_setDynamicRange(swigCPtr, (int)dynamicRange);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}
}
