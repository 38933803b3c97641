/*
 * Exposes the advanced direct-reflex target settings of a native object: a weak-signal flag, and a
 * search range with lower and upper limits. Each method passes the stored native pointer to a
 * NativeBindings entry point. It then rethrows any error the native side parked in
 * PendingExceptionState before returning. Disposal deletes the native object at this level when
 * owned, then lets the base classes clear their own pointers.
 */
using CalibrationBridge;
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IDirectReflexAdvancedTargetProxy : IDirectReflexTargetProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class keeps the
  /// unconverted one for its own native calls.
  /// </summary>
  internal IDirectReflexAdvancedTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IDirectReflexAdvancedTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IDirectReflexAdvancedTargetProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }

    return new HandleRef(null, IntPtr.Zero);
  }

  ~IDirectReflexAdvancedTargetProxy() {
    Dispose();
  }
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Clearing swigCMemOwn first means IDirectReflexTargetProxy.Dispose, run next through
          // base.Dispose, sees it false and only resets its pointer instead of deleting again.
          NativeBindings.CSharp_delete_IDirectReflexAdvancedTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called inside the lock after this level's pointer is zeroed, so the whole chain is
      // released in one Dispose call.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDirectReflexAdvancedTargetProxy)
      equal = (((IDirectReflexAdvancedTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual bool isUsingWeakSignal() {
    bool ret = NativeBindings.CSharp_IDirectReflexAdvancedTargetProxy_isUsingWeakSignal(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The flag is passed straight through; isUsingWeakSignal reads back whatever state native code
  /// keeps.
  /// </summary>
  public virtual void useWeakSignal(bool weakSignal) {
    NativeBindings.CSharp_IDirectReflexAdvancedTargetProxy_useWeakSignal(swigCPtr, weakSignal);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// The limits have no setters in this class; getDRSearchRangeMin and getDRSearchRangeMax return
  /// the current, settable values.
  /// </summary>
  public virtual double getDRSearchRangeMinLimit() {
    double ret = NativeBindings.CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMinLimit(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getDRSearchRangeMaxLimit() {
    double ret = NativeBindings.CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMaxLimit(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getDRSearchRangeMin() {
    double ret = NativeBindings.CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMin(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setDRSearchRangeMin(double rangeMin) {
    // The value goes to native code unchanged, with no check against the limits on this side, so
    // any rejection surfaces only as the pending exception thrown below.
    NativeBindings.CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMin(swigCPtr, rangeMin);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getDRSearchRangeMax() {
    double ret = NativeBindings.CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMax(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setDRSearchRangeMax(double rangeMax) {
    NativeBindings.CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMax(swigCPtr, rangeMax);
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
