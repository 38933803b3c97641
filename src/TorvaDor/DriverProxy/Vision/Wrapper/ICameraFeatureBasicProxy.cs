/*
 * Wraps a native camera feature that takes general control settings as a vector of capture
 * parameters. It shares the handle, ownership and dispose pattern of the other camera feature
 * wrappers: its own pointer in swigCPtr, and an upcast pointer handed to ICameraFeatureProxy.
 * setParameter forwards the vector's native handle and rethrows any native error afterwards.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using TorvaDor.DriverProxy.Common.Wrapper;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
/**
 * <summary>
 * The ICameraFeatureBasic interface contains general settings for controlling the camera.
 * </summary>
 */
 
public class ICameraFeatureBasicProxy : ICameraFeatureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// Public constructor. Callers decide through cMemoryOwn whether this wrapper deletes the native
  /// object.
  /// </summary>
  public ICameraFeatureBasicProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraFeatureBasicProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureBasicProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureBasicProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // swigCMemOwn comes from the base class, so one flag governs deletion at every level.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraFeatureBasicProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICameraFeatureBasicProxy) {
      equal = (((ICameraFeatureBasicProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Hash is the address truncated to int, which matches Equals' address comparison.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual void setParameter(ICaptureParameterVector parameter) {
    // A null vector is passed to native code as a zero handle. What happens then is decided on the
    // native side.
    VisionNativeMethods.CSharp_ICameraFeatureBasicProxy_setParameter(swigCPtr, ICaptureParameterVector.GetCPtr(parameter));
    // Native failures are recorded rather than thrown and are raised here once the call returns.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}
}
