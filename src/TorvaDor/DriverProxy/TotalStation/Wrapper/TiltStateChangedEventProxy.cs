/*
 * Wraps a native tilt-state-changed event that carries a TiltStateProxy value. The constructor
 * passes the state to native code as an int, and getTiltState casts the returned value back. The
 * wrapper owns the native event it creates, deletes it once in Dispose or the finalizer, and
 * compares equal to another wrapper only when both hold the same native address.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class TiltStateChangedEventProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TiltStateChangedEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TiltStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TiltStateChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// The handle is zeroed after the first call, so repeated calls do not delete again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_TiltStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is TiltStateChangedEventProxy)
      equal = (((TiltStateChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Derived from the native address, in step with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The state crosses the native boundary as its int value.
  /// </summary>
  public TiltStateChangedEventProxy(TiltStateProxy state) : this(NativeBindings.new_TiltStateChangedEventProxy((int)state), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TiltStateProxy getTiltState() {
    // The native int is cast back to TiltStateProxy without any range check.
    TiltStateProxy ret = (TiltStateProxy)NativeBindings.TiltStateChangedEventProxy_getTiltState(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
