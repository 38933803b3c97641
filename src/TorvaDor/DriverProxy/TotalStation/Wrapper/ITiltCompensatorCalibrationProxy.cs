/*
 * Wraps a native tilt-compensator calibration that is also a calibration container. The base class
 * holds the upcast container pointer, while this class keeps its own pointer for tilt-specific
 * native calls. getTiltCompensatorCalibration asks native code for the tilt-compensator view of a
 * container and wraps any result without taking ownership.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITiltCompensatorCalibrationProxy : TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal ITiltCompensatorCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::CalibrationBridge.NativeBindings.CSharp_ITiltCompensatorCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITiltCompensatorCalibrationProxy obj) {
    return (obj == null)?new HandleRef(null,IntPtr.Zero):obj.swigCPtr;
  }

  ~ITiltCompensatorCalibrationProxy() {
    Dispose();
  }

  /// <summary>
  /// Releases this class's pointer first, then the base's; swigCMemOwn is the inherited ownership
  /// flag.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
					swigCMemOwn = false;
					global::CalibrationBridge.NativeBindings.CSharp_delete_ITiltCompensatorCalibrationProxy(swigCPtr);
				}
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITiltCompensatorCalibrationProxy)
      equal = (((ITiltCompensatorCalibrationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Hash is the native pointer truncated to 32 bits, consistent with pointer equality.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public static ITiltCompensatorCalibrationProxy getTiltCompensatorCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.CSharp_ITiltCompensatorCalibrationProxy_getTiltCompensatorCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // A zero pointer, meaning the container has no such view, yields null; ownership false leaves
    // deletion to the native side.
    ITiltCompensatorCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltCompensatorCalibrationProxy(cPtr, false);
    // Checked after wrapping, so a pending native exception replaces the result.
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
    return ret;
  }

}

}
