/*
 * Wraps a native EDM range object in a disposable managed proxy that reads the instrument's
 * minimum and maximum EDM range through NativeBindings. The constructor passes an upcast pointer
 * to the IInstrumentEdmRangeProxy base and keeps its own handle, so each level holds a pointer
 * into the same native object. After each native call, NativeBindings.PendingExceptionState is
 * checked, and any error recorded during the call is rethrown as a managed exception. The static
 * getInstrumentEdmRangeTotalStation turns a base proxy into this type and returns a wrapper that
 * does not own the native object.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IInstrumentEdmRangeTotalStationProxy : TorvaDor.DriverProxy.Common.Wrapper.IInstrumentEdmRangeProxy {
  private HandleRef swigCPtr;
  /// <summary>
  /// cMemoryOwn goes to the base constructor, and Dispose later reads the inherited swigCMemOwn
  /// flag to decide whether to delete the native object.
  /// </summary>
  internal IInstrumentEdmRangeTotalStationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IInstrumentEdmRangeTotalStation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy yields a zero handle, so it reaches native code as a null pointer instead of
  /// failing on obj.swigCPtr.
  /// </summary>
  internal static HandleRef GetHandleRef(IInstrumentEdmRangeTotalStationProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInstrumentEdmRangeTotalStationProxy() {
    Dispose();
  }

  /// <summary>
  /// Under a lock on the instance, the native object is deleted only if this proxy owns it. The
  /// flag is cleared before deletion, so a second Dispose cannot delete twice. The handle is then
  /// zeroed and the base disposed.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IInstrumentEdmRangeTotalStation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInstrumentEdmRangeTotalStationProxy) {
      equal = (((IInstrumentEdmRangeTotalStationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is truncated to int, so distinct handles can share a hash code, while
    // Equals still tells them apart.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getEdmRangeMinimum() {
    double ret = NativeBindings.IInstrumentEdmRangeTotalStation_getEdmRangeMinimum(swigCPtr);
    // A native failure is stored as pending rather than returned, so ret is discarded and the
    // stored exception is thrown here.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getEdmRangeMaximum() {
    double ret = NativeBindings.IInstrumentEdmRangeTotalStation_getEdmRangeMaximum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IInstrumentEdmRangeTotalStationProxy getInstrumentEdmRangeTotalStation(TorvaDor.DriverProxy.Common.Wrapper.IInstrumentEdmRangeProxy iObj) {
    global::System.IntPtr cPtr = NativeBindings.IInstrumentEdmRangeTotalStation_getInstrumentEdmRangeTotalStation(TorvaDor.DriverProxy.Common.Wrapper.IInstrumentEdmRangeProxy.getCPtr(iObj));
    // A zero pointer gives null. Otherwise the wrapper is built with cMemoryOwn false, so
    // disposing it never deletes the native object.
    IInstrumentEdmRangeTotalStationProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IInstrumentEdmRangeTotalStationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
