/*
 * Wraps a native slope-distance imaging property that reads the distance as a double and overrides
 * getImagingPropertyType with its own native call. Both reads pass swigCPtr and rethrow any
 * exception native code left pending. Dispose deletes the native object only when it is owned.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {

public class IImagePropertySlopeDistanceProxy : IImagingPropertyProxy {
  HandleRef swigCPtr;

  public IImagePropertySlopeDistanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IImagePropertySlopeDistanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertySlopeDistanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertySlopeDistanceProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IImagePropertySlopeDistanceProxy(swigCPtr);
        }
        // Zeroing the handle makes later calls pass zero to native code rather than the address of
        // a deleted object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
	bool equal = false;
	if (obj is IImagePropertySlopeDistanceProxy)
	  equal = (((IImagePropertySlopeDistanceProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
	return equal;
  }

  public override int GetHashCode() {
	return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistance() {
    double ret = VisionNativeMethods.CSharp_IImagePropertySlopeDistanceProxy_getSlopeDistance(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    // The distance is returned as native code reports it, with no unit conversion or check here.
    return ret;
  }

  /// <summary>
  /// This override calls the native entry for this class rather than the base entry.
  /// </summary>
  public override ImagingPropertyTypeProxy getImagingPropertyType() {
    int ret = VisionNativeMethods.CSharp_IImagePropertySlopeDistanceProxy_getImagingPropertyType(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    // Casting to an enum does no range check, so an integer with no ImagingPropertyTypeProxy
    // member yields an unnamed enum value.
    return (ImagingPropertyTypeProxy)ret;
  }

}

}
