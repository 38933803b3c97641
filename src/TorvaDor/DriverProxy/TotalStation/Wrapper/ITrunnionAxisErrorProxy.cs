/*
 * Wraps the trunnion-axis error as a subtype of the common instrument-error proxy, adding a native
 * angle read and a static downcast from the base proxy; construction, disposal and identity use
 * the same upcast pattern as the calibration wrapper.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITrunnionAxisErrorProxy : global::TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy {
  private HandleRef swigCPtr;
  
  internal ITrunnionAxisErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ITrunnionAxisError_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getHandleRef(ITrunnionAxisErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITrunnionAxisErrorProxy() {
    Dispose ();
  }

  /// <summary>
  /// Owned objects are deleted through the derived destructor, and the ownership flag inherited
  /// from the base is cleared first, before base.Dispose runs under the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ITrunnionAxisError(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITrunnionAxisErrorProxy)
      equal = (((ITrunnionAxisErrorProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Reads the angle from the native object; a pending native error is rethrown before the value is
  /// returned.
  /// </summary>
  public virtual double getAngle() {
    double ret = NativeBindings.ITrunnionAxisError_getAngle(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null when the native lookup yields zero; otherwise the wrapper does not own the
  /// object.
  /// </summary>
  public static ITrunnionAxisErrorProxy getTrunnionAxisError(global::TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeBindings.ITrunnionAxisError_getTrunnionAxisError(global::TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy.getCPtr(iObj));
    ITrunnionAxisErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrunnionAxisErrorProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
