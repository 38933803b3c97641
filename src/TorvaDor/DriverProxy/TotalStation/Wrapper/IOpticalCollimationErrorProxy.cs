/*
 * Wraps a native optical collimation error object, and lets callers get one from a generic
 * instrument error through the static getOpticalCollimationError. The constructor hands an upcast
 * pointer to the ICollimationErrorProxy base while keeping its own swigCPtr. Dispose releases this
 * level and then calls base.Dispose().
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class IOpticalCollimationErrorProxy : ICollimationErrorProxy {
  private HandleRef swigCPtr;

  internal IOpticalCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IOpticalCollimationErrorProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IOpticalCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IOpticalCollimationErrorProxy() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is inherited, so the base Dispose that runs afterwards reads it already cleared.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IOpticalCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address, even if they are distinct C#
  /// objects.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IOpticalCollimationErrorProxy)
      equal = (((IOpticalCollimationErrorProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public static IOpticalCollimationErrorProxy getOpticalCollimationError(TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeBindings.getOpticalCollimationError(TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy.getCPtr(iObj));
    // Returns null when the native call yields a zero pointer. Otherwise the result does not own
    // its native object and never deletes it.
    IOpticalCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IOpticalCollimationErrorProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}
}
