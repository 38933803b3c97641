/*
 * Wraps a native sharpness capture parameter. It reads the maximum allowed sharpness value, and
 * reads or writes the current modifier, by forwarding to VisionNativeMethods and rethrowing any
 * pending native exception after each call. It holds its own handle and ownership flag rather than
 * inheriting them, and it deletes the native object on Dispose only when it owns it.
 */
using System;

namespace TorvaDor.DriverProxy.Vision.Wrapper {
using System.Runtime.InteropServices;

using System;
using System.Runtime.InteropServices;
using CaptureParameters;

public class ICaptureParameterSharpnessProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, as passed by ICaptureParameterProxy.getCaptureParameterSharpness,
  /// Dispose zeroes the handle without deleting the native object.
  /// </summary>
  public ICaptureParameterSharpnessProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterSharpnessProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterSharpnessProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // After the first Dispose the handle is zero, so a later Dispose from the finalizer skips
      // the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterSharpnessProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICaptureParameterSharpnessProxy)
      equal = (((ICaptureParameterSharpnessProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the pointer, so distinct native objects can share a hash.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getMaxSharpnessValue() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterSharpnessProxy_getMaxSharpnessValue(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getSharpnessModifier() {
    int ret = VisionNativeMethods.CSharp_ICaptureParameterSharpnessProxy_getSharpnessModifier(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void setSharpnessModifier(int sharpnessModifier) {
    // The value is passed through without any check against getMaxSharpnessValue here. If the
    // native side reports a failure through the pending-exception holder, the next line throws it.
    VisionNativeMethods.CSharp_ICaptureParameterSharpnessProxy_setSharpnessModifier(swigCPtr, sharpnessModifier);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
