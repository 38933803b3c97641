/*
 * Holds a native target-changed event object behind a HandleRef, and deletes it in Dispose only
 * when this wrapper owns it. The public constructor builds the native event from an ITargetProxy,
 * and getTarget reads the target back. Equality and hashing are based on the native pointer, not
 * on the wrapper instance.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class TargetChangedEventProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TargetChangedEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TargetChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TargetChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// Serialised by the lock. The owner flag is cleared before the delete, so repeated calls and the
  /// finalizer delete at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_TargetChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address, even if they are distinct
  /// managed objects. A disposed wrapper has the address zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is TargetChangedEventProxy)
      equal = (((TargetChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int, which keeps wrappers that compare equal at the same
    // hash.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Passes the target's native pointer to the native constructor, and the resulting event is owned
  /// by this wrapper.
  /// </summary>
  public TargetChangedEventProxy(ITargetProxy target) : this(NativeBindings.new_TargetChangedEventProxy(ITargetProxy.GetCPtr(target)), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public ITargetProxy getTarget() {
    // Each call wraps the returned pointer in a new ITargetProxy, passing false as the second
    // argument.
    ITargetProxy ret = new ITargetProxy(NativeBindings.TargetChangedEventProxy_getTarget(swigCPtr), false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
