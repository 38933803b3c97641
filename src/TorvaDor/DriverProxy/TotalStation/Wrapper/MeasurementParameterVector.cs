using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Native list of measurement parameters.
/// </summary>
public class MeasurementParameterVector : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasurementParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(MeasurementParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasurementParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_MeasurementParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public MeasurementParameterVector() : this(NativeBindings.new_MeasurementParameterVector(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void Add(IMeasurementParameterProxy x) {
    NativeBindings.MeasurementParameterVector_Add(swigCPtr, IMeasurementParameterProxy.GetCPtr(x));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }
}

}
