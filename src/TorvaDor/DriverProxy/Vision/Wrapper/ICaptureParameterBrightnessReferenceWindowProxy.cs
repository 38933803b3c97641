/*
 * Wraps a native parameter that describes a brightness reference window by its center column,
 * center row and window size, each a double read and written through the native object. Although
 * the names say normalized, this class stores nothing and checks no range. Every getter and setter
 * goes straight to VisionNativeMethods with the handle, then throws any exception left in
 * PendingExceptionHolder. Ownership follows the constructor flag, and Dispose deletes the native
 * object at most once because it zeroes the handle afterwards.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using VisionNativeMethods = global::CaptureParameters.VisionNativeMethods;

public class ICaptureParameterBrightnessReferenceWindowProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICaptureParameterBrightnessReferenceWindowProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterBrightnessReferenceWindowProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterBrightnessReferenceWindowProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the proxy is already disposed or wraps a null pointer, so no delete is
      // attempted.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterBrightnessReferenceWindowProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    var result = false;
    if (obj is ICaptureParameterBrightnessReferenceWindowProxy) {
      ICaptureParameterBrightnessReferenceWindowProxy ptr = (ICaptureParameterBrightnessReferenceWindowProxy)obj;
      result = (swigCPtr.Handle.ToInt64() == ptr.swigCPtr.Handle.ToInt64());
    }
    return result;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Read from the native object on each call, with no copy held in this proxy, so a change made
  /// through another proxy of the same pointer shows up on the next call.
  /// </summary>
  public virtual double getNormalizedCenterColumn() {
    var ret = VisionNativeMethods.CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterColumn(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value is passed as given, without clamping here, and a set is visible to later gets only
  /// through native state.
  /// </summary>
  public virtual void setNormalizedCenterColumn(double value) {
    VisionNativeMethods.CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterColumn(swigCPtr, value);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual double getNormalizedCenterRow() {
    var ret = VisionNativeMethods.CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterRow(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Like the column setter, this sends the value unchanged; if the native call rejects it, the
  /// pending-exception check throws.
  /// </summary>
  public virtual void setNormalizedCenterRow(double value) {
    VisionNativeMethods.CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterRow(swigCPtr, value);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  /// <summary>
  /// Read live from the native object, like the center getters.
  /// </summary>
  public virtual double getNormalizedWindowSize() {
    var ret = VisionNativeMethods.CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedWindowSize(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value is passed as given; any exception the native call leaves pending is thrown on the
  /// next line.
  /// </summary>
  public virtual void setNormalizedWindowSize(double value) {
    VisionNativeMethods.CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedWindowSize(swigCPtr, value);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
