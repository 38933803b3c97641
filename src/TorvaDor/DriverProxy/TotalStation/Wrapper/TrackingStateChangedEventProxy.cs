/*
 * Wraps a native event that carries a single tracking state. The constructor passes the state to
 * native code as an int and owns the resulting object, and getTrackingState reads it back and
 * casts it to TrackingStateProxy. Equality and hashing follow the native address, and Dispose
 * frees the native event once.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class TrackingStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TrackingStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TrackingStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackingStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CalibrationBridge.NativeBindings.delete_TrackingStateChangedEventProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is TrackingStateChangedEventProxy)
      equal = ((TrackingStateChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum crosses into native code as its underlying int value; ownership of the new native
  /// event is true.
  /// </summary>
  public TrackingStateChangedEventProxy(TrackingStateProxy trackingState) : this(CalibrationBridge.NativeBindings.new_TrackingStateChangedEventProxy((int)trackingState), true) {
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TrackingStateProxy getTrackingState() {
    // Any pending exception is thrown before the int is cast back to the enum.
    int ret = CalibrationBridge.NativeBindings.TrackingStateChangedEventProxy_getTrackingState(swigCPtr);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return (TrackingStateProxy)ret;
  }

}

}
