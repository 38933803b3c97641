/*
 * Wraps a native container of imaging properties keyed by property type. Callers can list the
 * supported types, test for one, fetch it as a base property proxy, or add one. A fetched property
 * proxy does not own its native object, while the type list and the container made by either
 * public constructor are owned by their wrappers. Every call checks for a pending native exception
 * afterwards.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
public class ImagePropertyContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ImagePropertyContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImagePropertyContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImagePropertyContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ImagePropertyContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ImagePropertyContainerProxy)
      equal = (((ImagePropertyContainerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// owner is forwarded unchanged to the native constructor; the managed wrapper owns the container
  /// either way.
  /// </summary>
  public ImagePropertyContainerProxy(bool owner) : this(VisionNativeMethods.CSharp_new_ImagePropertyContainerProxy__SWIG_0(owner), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public ImagePropertyContainerProxy() : this(VisionNativeMethods.CSharp_new_ImagePropertyContainerProxy__SWIG_1(), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public ImagingPropertyTypeVector listSupportedPropertyTypes() {
    // There is no zero check here: the result is always wrapped and owned, so disposing it deletes
    // the native list.
    ImagingPropertyTypeVector ret = new ImagingPropertyTypeVector(VisionNativeMethods.CSharp_ImagePropertyContainerProxy_listSupportedPropertyTypes(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public bool hasProperty(ImagingPropertyTypeProxy type) {
    bool ret = VisionNativeMethods.CSharp_ImagePropertyContainerProxy_hasProperty(swigCPtr, (int)type);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null when the native side gives a zero address. Otherwise it returns a non-owning base
  /// proxy that can be converted through the static getters of IImagingPropertyProxy.
  /// </summary>
  public IImagingPropertyProxy getProperty(ImagingPropertyTypeProxy type) {
    IntPtr cPtr = VisionNativeMethods.CSharp_ImagePropertyContainerProxy_getProperty(swigCPtr, (int)type);
    IImagingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Only the property's handle is passed, and a null proxy becomes a zero handle. The managed
  /// proxy's own ownership flag is left unchanged.
  /// </summary>
  public void addProperty(IImagingPropertyProxy imageProperty) {
    VisionNativeMethods.CSharp_ImagePropertyContainerProxy_addProperty(swigCPtr, IImagingPropertyProxy.getCPtr(imageProperty));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
