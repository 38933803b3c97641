/*
 * Wraps a native calibration object that extends a calibration container with automatic
 * determination of the camera installation parameters. The wrapper keeps its own native pointer in
 * swigCPtr, while the base class receives an upcast pointer to the container part. Ownership is
 * tracked by the inherited swigCMemOwn flag. getCameraCalibrationAutomatic asks the native side to
 * view an existing container as this type and wraps the result without taking ownership.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using TorvaDor.DriverProxy.Common.Wrapper;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
// CameraCalibrationAutomatic adds the ability to run a process to automatically determine the
// installation parameters for the camera.
 
public class ICameraCalibrationAutomaticProxy : ICalibrationContainerProxy {
  /// <summary>
  /// The pointer to this derived native type. It is kept apart from the base class's pointer, which
  /// the native upcast may place at a different address.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the native pointer converted to the container type, and this class keeps
  /// the original pointer.
  /// </summary>
  internal ICameraCalibrationAutomaticProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraCalibrationAutomaticProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ICameraCalibrationAutomaticProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraCalibrationAutomaticProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICameraCalibrationAutomaticProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Releases this level first, then lets the base class clear its own handle.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
  	bool equal = false;
  	if (obj is ICameraCalibrationAutomaticProxy) {
  		// Two wrappers are equal when they point at the same native object, even if they are
  		// different .NET instances.
  		equal = (((ICameraCalibrationAutomaticProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  	}
  	return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address are kept in the default unchecked context. For example,
    // 0x100000010 hashes to 16.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public static ICameraCalibrationAutomaticProxy getCameraCalibrationAutomatic(ICalibrationContainerProxy iObj) {
    global::System.IntPtr cPtr = VisionNativeMethods.CSharp_ICameraCalibrationAutomaticProxy_getCameraCalibrationAutomatic(global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // A zero result yields null. Otherwise the wrapper is created with cMemoryOwn false, so
    // disposing it never deletes the native object.
    ICameraCalibrationAutomaticProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICameraCalibrationAutomaticProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}
}
