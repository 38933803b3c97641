/*
 * Wraps a native camera object so managed code can read its information and, by enum type, test
 * for and fetch imaging properties and camera features. Each call forwards this proxy's handle,
 * plus the enum's int value where one is given, to VisionNativeMethods, then throws any exception
 * left in PendingExceptionHolder. The property and feature getters return non-owning proxies, so
 * disposing them leaves the objects with the camera. hasProperty and hasFeature let callers check
 * before fetching, and a zero pointer from either getter comes back as null.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using VisionNativeMethods = global::CaptureParameters.VisionNativeMethods;

public class ICameraProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native camera; the proxies this class hands out never take
  /// ownership.
  /// </summary>
  protected bool swigCMemOwn;

  public ICameraProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    var result = false;
    if (obj is ICameraProxy) {
      ICameraProxy ptr = (ICameraProxy)obj;
      result = (swigCPtr.Handle.ToInt64() == ptr.swigCPtr.Handle.ToInt64());
    }
    return result;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CameraInformationProxy getCameraInfo() {
    var ret = (CameraInformationProxy)VisionNativeMethods.CSharp_ICameraProxy_getCameraInfo(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual bool hasProperty(ImagingPropertyTypeProxy type) {
    var ret = VisionNativeMethods.CSharp_ICameraProxy_hasProperty(swigCPtr, (int)type);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual IImagingPropertyProxy getProperty(ImagingPropertyTypeProxy type) {
    var hPtr = VisionNativeMethods.CSharp_ICameraProxy_getProperty(swigCPtr, (int)type);
    // Always builds a plain IImagingPropertyProxy, whatever type was asked for; no subclass proxy
    // is constructed here.
    var ret = (hPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(hPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual bool hasFeature(CameraFeatureTypeProxy type) {
    var ret = VisionNativeMethods.CSharp_ICameraProxy_hasFeature(swigCPtr, (int)type);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual ICameraFeatureProxy getFeature(CameraFeatureTypeProxy type) {
    var hPtr = VisionNativeMethods.CSharp_ICameraProxy_getFeature(swigCPtr, (int)type);
    // Yields a plain ICameraFeatureProxy; its static getters, such as getCameraFeatureVideo, give
    // a feature-specific proxy.
    var ret = (hPtr == IntPtr.Zero) ? null : new ICameraFeatureProxy(hPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
