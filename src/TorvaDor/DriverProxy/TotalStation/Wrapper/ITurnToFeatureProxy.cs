/*
 * Wraps a native turn-to feature object behind a managed handle and deletes it at most once,
 * whether Dispose or the finalizer gets there first. Each instance method passes the stored handle
 * to a NativeBindings entry point and then rethrows any exception the native side left pending.
 * The static getters turn a base proxy into one of three derived proxies that do not own their
 * native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITurnToFeatureProxy : IDisposable {
  /// <summary>
  /// Kept as a HandleRef so this proxy stays reachable until each native call that receives the
  /// handle has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this proxy must delete the native object. It is protected so a derived Dispose can
  /// clear it before calling back into this class.
  /// </summary>
  protected bool swigCMemOwn;

  internal ITurnToFeatureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITurnToFeatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToFeatureProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears the ownership flag before deleting and zeroes the handle afterwards. A second call, or
  /// the finalizer after an explicit call, then does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_ITurnToFeatureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
    bool equal = false;
    if (obj is ITurnToFeatureProxy)
        equal = (((ITurnToFeatureProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode()
  {
    // On 64-bit handles the cast keeps only the low 32 bits, so distinct handles can share a hash
    // code.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual TurnToFeatureTypeProxy getType() {
    TurnToFeatureTypeProxy ret = (TurnToFeatureTypeProxy)NativeBindings.CSharp_ITurnToFeatureProxy_getType(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ITurnToFeatureSpeedProxy getTurnToFeatureSpeed(ITurnToFeatureProxy iObj) {
    // A null iObj is sent as a zero handle. A zero result gives null; otherwise the new proxy is
    // built with ownership false, so disposing it never deletes the native object.
    IntPtr cPtr = NativeBindings.CSharp_ITurnToFeatureProxy_getTurnToFeatureSpeed(ITurnToFeatureProxy.getCPtr(iObj));
    ITurnToFeatureSpeedProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureSpeedProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ITurnToFeatureDualSpeedProxy getTurnToFeatureDualSpeed(ITurnToFeatureProxy iObj) {
    IntPtr cPtr = NativeBindings.CSharp_ITurnToFeatureProxy_getTurnToFeatureDualSpeed(ITurnToFeatureProxy.getCPtr(iObj));
    ITurnToFeatureDualSpeedProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureDualSpeedProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ITurnToFeatureServoFocusProxy getTurnToFeatureServoFocus(ITurnToFeatureProxy iObj) {
    IntPtr cPtr = NativeBindings.CSharp_ITurnToFeatureProxy_getTurnToFeatureServoFocus(ITurnToFeatureProxy.getCPtr(iObj));
    ITurnToFeatureServoFocusProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureServoFocusProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
