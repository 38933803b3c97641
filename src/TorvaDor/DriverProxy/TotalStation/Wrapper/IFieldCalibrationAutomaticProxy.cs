/*
 * Looks up the automatic field calibration part of a native calibration container and wraps it.
 * The static lookup takes any ICalibrationContainerProxy, asks the native side for this
 * calibration, and returns null when none is found. Wrappers made by the lookup do not own their
 * native object, so disposing them only clears their handles.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IFieldCalibrationAutomaticProxy : DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base stores the pointer converted by the upcast binding, which is the pointer the
  /// container methods expect.
  /// </summary>
  internal IFieldCalibrationAutomaticProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IFieldCalibrationAutomaticProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getFieldCalibrationAutomaticHandleRef(IFieldCalibrationAutomaticProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFieldCalibrationAutomaticProxy () {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // For wrappers made by the static lookup, this flag is false, so no delete happens here.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IFieldCalibrationAutomaticProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFieldCalibrationAutomaticProxy) {
      equal = (((IFieldCalibrationAutomaticProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public static IFieldCalibrationAutomaticProxy getFieldCalibrationAutomatic(DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    // A null iObj becomes a zero handle through getCPtr before the native call.
    IntPtr cPtr = NativeBindings.CSharp_getFieldCalibrationAutomatic(DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // A zero pointer yields null rather than a wrapper around address zero.
    IFieldCalibrationAutomaticProxy ret = (cPtr == IntPtr.Zero) ? null : new IFieldCalibrationAutomaticProxy(cPtr, false);
    // The wrapper is built before the exception check. If an exception is thrown, that non-owning
    // wrapper is dropped without deleting anything.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
