/*
 * Exposes the speed setting and its maximum on a turn-to feature. It carries two handles: its own,
 * and the upcast one held by the base. Its Dispose deletes the native object through its own entry
 * point before letting the base clear the rest.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITurnToFeatureSpeedProxy : ITurnToFeatureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// cPtr is kept here while the base gets the upcast result. getSpeed and the other methods use
  /// this class's handle.
  /// </summary>
  internal ITurnToFeatureSpeedProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_ITurnToFeatureSpeedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// new hides the base getCPtr, so which handle is returned depends on the static type of the
  /// argument.
  /// </summary>
  internal static new HandleRef getCPtr(ITurnToFeatureSpeedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToFeatureSpeedProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_ITurnToFeatureSpeedProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called before base.Dispose, which makes the same call again without harm.
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj)
  {
    bool equal = false;
    // Two speed proxies are equal when they hold the same native handle for this class, whatever
    // their ownership flags.
    if (obj is ITurnToFeatureSpeedProxy)
        equal = (((ITurnToFeatureSpeedProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode()
  {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getSpeed() {
    double ret = NativeBindings.CSharp_ITurnToFeatureSpeedProxy_getSpeed(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setSpeed(double speed) {
    NativeBindings.CSharp_ITurnToFeatureSpeedProxy_setSpeed(swigCPtr, speed);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Read-only: no setter is wrapped for the maximum, and setSpeed makes no managed range check
  /// against it.
  /// </summary>
  public virtual double getMaximumSpeed() {
    double ret = NativeBindings.CSharp_ITurnToFeatureSpeedProxy_getMaximumSpeed(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
