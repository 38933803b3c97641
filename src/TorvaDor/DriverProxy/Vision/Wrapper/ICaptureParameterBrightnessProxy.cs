/*
 * Wraps a native brightness capture parameter. Callers can read its minimum and maximum and read
 * or set the current brightness, all as ints. It derives from no other proxy, so it holds a single
 * handle and deletes the native object on Dispose only when constructed as owner. Every accessor
 * throws any exception the native call left pending in PendingExceptionHolder.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using VisionNativeMethods = global::CaptureParameters.VisionNativeMethods;

public class ICaptureParameterBrightnessProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Proxies returned by createCaptureParameter elsewhere are built with ownership, which makes
  /// this flag true for them.
  /// </summary>
  public ICaptureParameterBrightnessProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterBrightnessProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterBrightnessProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle marks the proxy as already disposed, so a second Dispose or the finalizer
      // skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterBrightnessProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    var result = false;
    if (obj is ICaptureParameterBrightnessProxy) {
      ICaptureParameterBrightnessProxy ptr = (ICaptureParameterBrightnessProxy)obj;
      result = (swigCPtr.Handle.ToInt64() == ptr.swigCPtr.Handle.ToInt64());
    }
    return result;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The bounds are read from the native object on every call and are not cached here.
  /// </summary>
  public virtual int getMinBrightness() {
    var ret = VisionNativeMethods.CSharp_ICaptureParameterBrightnessProxy_getMinBrightness(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getMaxBrightness() {
    var ret = VisionNativeMethods.CSharp_ICaptureParameterBrightnessProxy_getMaxBrightness(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getBrightness() {
    var ret = VisionNativeMethods.CSharp_ICaptureParameterBrightnessProxy_getBrightness(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value goes to native code without being compared with getMinBrightness or
  /// getMaxBrightness; range handling, if any, happens there and surfaces through the check below.
  /// </summary>
  public virtual void setBrightness(int brightness) {
    VisionNativeMethods.CSharp_ICaptureParameterBrightnessProxy_setBrightness(swigCPtr, brightness);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
