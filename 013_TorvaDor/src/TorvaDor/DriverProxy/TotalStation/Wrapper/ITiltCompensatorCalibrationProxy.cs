namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Tilt compensator calibration view of a calibration container; holds its own pointer alongside
/// the upcast base pointer.
/// </summary>
public class ITiltCompensatorCalibrationProxy : TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef bfx;

  /// <summary>
  /// The base class receives the pointer converted to the base type, which may differ from cPtr, so
  /// both are kept.
  /// </summary>
  internal ITiltCompensatorCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::CalibrationBridge.NativeBindings.CSharp_ITiltCompensatorCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    bfx = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITiltCompensatorCalibrationProxy obj) {
    return (obj == null)?new HandleRef(null,IntPtr.Zero):obj.bfx;
  }

  ~ITiltCompensatorCalibrationProxy() {
    Dispose();
  }

  /// <summary>
  /// Frees this level's native object first, then lets the base release its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (bfx.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
					swigCMemOwn = false;
					global::CalibrationBridge.NativeBindings.CSharp_delete_ITiltCompensatorCalibrationProxy(bfx);
				}
        bfx = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITiltCompensatorCalibrationProxy)
      equal = (((ITiltCompensatorCalibrationProxy)obj).bfx.Handle == this.bfx.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.bfx.Handle.ToInt64();
  }

  /// <summary>
  /// Returns null when the native cast yields no pointer, meaning the container is not a tilt
  /// compensator calibration. The result does not own native memory, so iObj must outlive it.
  /// </summary>
  public static ITiltCompensatorCalibrationProxy getTiltCompensatorCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.CSharp_ITiltCompensatorCalibrationProxy_getTiltCompensatorCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    ITiltCompensatorCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltCompensatorCalibrationProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
    return ret;
  }

}

}
