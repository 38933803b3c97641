/*
 * Wraps the maximum frame rate setting of a native video capture parameter. Rates cross as
 * FrameRateProxy values cast to and from int. listSupportedFrameRates and isSupported report which
 * rates are supported, so a caller can test a rate before passing it to setFrameRateMaximum.
 * Construction, disposal and equality work as in the sibling capture parameter proxies, and every
 * call rethrows any exception the native side left pending.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;

public class ICaptureParameterFrameRateMaximumProxy : IVideoCaptureParameterProxy {
  private HandleRef swigCPtr;

  public ICaptureParameterFrameRateMaximumProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterFrameRateMaximumProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterFrameRateMaximumProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock keeps two concurrent Dispose calls from both acting on a nonzero pointer. Clearing
    // swigCMemOwn before the delete and then zeroing the pointer make any later call skip the
    // delete and run only the base Dispose.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterFrameRateMaximumProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    public override bool Equals(object obj) {
        var equal = false;
        if (obj is ICaptureParameterFrameRateMaximumProxy)
            equal = ((ICaptureParameterFrameRateMaximumProxy) obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equal;
    }

    public override int GetHashCode() {
        // Hashes the native address by narrowing the long to int, which in the default unchecked
        // context keeps the low 32 bits: 0x100000010 hashes to 16. Proxies that Equals treats as
        // equal share an address and therefore a hash.
        return (int)this.swigCPtr.Handle.ToInt64();
    }

  public virtual FrameRateVector listSupportedFrameRates() {
    FrameRateVector ret = new FrameRateVector(VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(FrameRateProxy frameRate) {
    // Only the enum's int value crosses to native code, and the native side decides the answer.
    bool ret = VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_isSupported(swigCPtr, (int)frameRate);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual FrameRateProxy getFrameRateMaximum() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return (FrameRateProxy)ret;
  }

  public virtual void setFrameRateMaximum(FrameRateProxy frameRate) {
    VisionNativeMethods.CSharp_ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum(swigCPtr, (int)frameRate);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}
}
