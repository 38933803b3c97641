/*
 * Wraps a native event that carries a single TurnToStateProxy value. The constructor passes the
 * enum to native code as an int and getTurnToState casts the returned int back, so the state
 * crosses the boundary as a number. Ownership, disposal, pointer-based identity and
 * pending-exception handling follow the other wrappers.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

using CalibrationBridge;

public class TurnToStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal TurnToStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TurnToStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TurnToStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_TurnToStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is TurnToStateChangedEventProxy) {
          // Equality is decided by native pointer, not by the carried state. Two events with the
          // same state but different native objects are not equal.
          equal = ((TurnToStateChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
      }
      return equal;
  }

  public override int GetHashCode() {
      return (int)this.swigCPtr.Handle.ToInt64();
  }

  public TurnToStateChangedEventProxy(TurnToStateProxy turntostate) : this(NativeBindings.CSharp_new_TurnToStateChangedEventProxy((int)turntostate), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual TurnToStateProxy getTurnToState() {
    int ret = NativeBindings.CSharp_TurnToStateChangedEventProxy_getTurnToState(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    // The cast does not check that the returned int is a defined TurnToStateProxy member.
    return (TurnToStateProxy)ret;
  }

}

}
