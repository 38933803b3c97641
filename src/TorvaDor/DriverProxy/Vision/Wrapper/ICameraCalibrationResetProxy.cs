/*
 * Wraps a native calibration object that extends a calibration container with the ability to reset
 * external corrections. The derived native pointer stays in swigCPtr, and the base container
 * wrapper holds the upcast pointer. Ownership follows the inherited swigCMemOwn flag.
 * getCameraCalibrationReset looks up this view of an existing container and returns a non-owning
 * wrapper, or null.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using TorvaDor.DriverProxy.Common.Wrapper;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
// CameraCalibrationReset adds the ability to reset the external corrections.
 
public class ICameraCalibrationResetProxy : ICalibrationContainerProxy {
  /// <summary>
  /// The derived native pointer, held separately from the base class's upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal ICameraCalibrationResetProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraCalibrationResetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero handle for the native side.
  /// </summary>
  internal static HandleRef GetCPtr(ICameraCalibrationResetProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraCalibrationResetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so a second Dispose skips it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraCalibrationResetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Runs inside the same lock, after this level has zeroed its handle.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
  	bool equal = false;
  	if (obj is ICameraCalibrationResetProxy) {
  		// Equality is by native address, not by .NET reference.
  		equal = (((ICameraCalibrationResetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  	}
  	return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is cut to int, so different addresses can share a hash code.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public static ICameraCalibrationResetProxy getCameraCalibrationReset(ICalibrationContainerProxy iObj) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_ICameraCalibrationResetProxy_getCameraCalibrationReset(global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // The wrapper does not own the object it gets back. Disposing it leaves the native object
    // alone.
    ICameraCalibrationResetProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICameraCalibrationResetProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}
}
