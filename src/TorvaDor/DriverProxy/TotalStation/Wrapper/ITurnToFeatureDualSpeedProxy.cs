/*
 * Wraps a dual-speed turn-to-feature setting as a subtype of the turn-to-feature proxy, with
 * separate native get and set pairs for vertical and horizontal angle speed and a read of the
 * maximum speed. Every value lives in the native object and the proxy stores none, so each getter
 * and setter is a native call followed by the pending-exception check.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITurnToFeatureDualSpeedProxy : ITurnToFeatureProxy {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base is built from the upcast pointer and takes the ownership flag; this class keeps the
  /// unconverted pointer for its own native calls.
  /// </summary>
  internal ITurnToFeatureDualSpeedProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ITurnToFeatureDualSpeed_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getHandleRef(ITurnToFeatureDualSpeedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToFeatureDualSpeedProxy() {
    Dispose ();
  }

  /// <summary>
  /// Clears the inherited ownership flag before deleting through the derived destructor, then lets
  /// the base dispose under the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ITurnToFeatureDualSpeed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITurnToFeatureDualSpeedProxy)
      equal = (((ITurnToFeatureDualSpeedProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getVerticalAngleSpeed() {
    double ret = NativeBindings.ITurnToFeatureDualSpeed_getVerticalAngleSpeed(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Passes the value on as given, with no range check here against getMaximumSpeed; an error the
  /// native side reports is rethrown after the call.
  /// </summary>
  public virtual void setVerticalAngleSpeed(double verticalAngleSpeed) {
    NativeBindings.ITurnToFeatureDualSpeed_setVerticalAngleSpeed(swigCPtr, verticalAngleSpeed);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getHorizontalAngleSpeed() {
    double ret = NativeBindings.ITurnToFeatureDualSpeed_getHorizontalAngleSpeed(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalAngleSpeed(double horizontalAngleSpeed) {
    NativeBindings.ITurnToFeatureDualSpeed_setHorizontalAngleSpeed(swigCPtr, horizontalAngleSpeed);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getMaximumSpeed() {
    double ret = NativeBindings.ITurnToFeatureDualSpeed_getMaximumSpeed(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
