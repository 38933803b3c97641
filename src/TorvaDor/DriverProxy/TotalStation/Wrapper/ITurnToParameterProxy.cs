/*
 * Base proxy for turn-to parameters: it either owns or borrows one native object through a handle,
 * frees it at most once, and forwards the type query to native code. The static getters take a
 * base proxy and ask native code for one of three specialised views, returning null when native
 * code returns a zero pointer. Each native call is followed by a check of the pending exception
 * state, so native errors surface as managed exceptions right after the call.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITurnToParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor and cleared on the first deleting Dispose. Derived classes clear it
  /// first, so this class never deletes an object a derived class has already deleted.
  /// </summary>
  protected bool swigCMemOwn;

  internal ITurnToParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITurnToParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serialises concurrent Dispose calls, so only one caller at a time tests and clears
    // the flag.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_ITurnToParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer is skipped after any Dispose
      // call.
      System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
    bool equal = false;
    if (obj is ITurnToParameterProxy)
        equal = (((ITurnToParameterProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode()
  {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Virtual; each derived parameter proxy overrides it with its own binding.
  /// </summary>
  public virtual TurnToParameterTypeProxy getTurnToParameterType() {
    TurnToParameterTypeProxy ret = (TurnToParameterTypeProxy)NativeBindings.CSharp_ITurnToParameterProxy_getTurnToParameterType(swigCPtr);
    // The check comes after the call, so when the call fails, ret is discarded and the exception
    // is thrown instead.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ITurnToParameterHorizontalAngleProxy getTurnToParameterHorizontalAngle(ITurnToParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.CSharp_ITurnToParameterProxy_getTurnToParameterHorizontalAngle(ITurnToParameterProxy.getCPtr(iObj));
    // Ownership false means the returned proxy borrows the native object. Using it depends on that
    // object staying alive, which this proxy does not ensure.
    ITurnToParameterHorizontalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterHorizontalAngleProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ITurnToParameterVerticalAngleProxy getTurnToParameterVerticalAngle(ITurnToParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.CSharp_ITurnToParameterProxy_getTurnToParameterVerticalAngle(ITurnToParameterProxy.getCPtr(iObj));
    ITurnToParameterVerticalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterVerticalAngleProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ITurnToParameterAngleProxy getTurnToParameterAngle(ITurnToParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.CSharp_ITurnToParameterProxy_getTurnToParameterAngle(ITurnToParameterProxy.getCPtr(iObj));
    ITurnToParameterAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterAngleProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
