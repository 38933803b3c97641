/*
 * Wraps a turn-to parameter that carries a pair of spherical angles. getAngles hands back a new,
 * caller-owned SphericalAnglesProxy, while setAngles passes an existing one to native code by
 * handle. Lifetime and equality follow the base parameter proxy: the derived Dispose deletes
 * first, and the base Dispose only clears its handle.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITurnToParameterAngleProxy : ITurnToParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base holds the upcast pointer and this class holds the raw cPtr.
  /// </summary>
  internal ITurnToParameterAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_ITurnToParameterAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ITurnToParameterAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToParameterAngleProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_ITurnToParameterAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj)
  {
    bool equal = false;
    if (obj is ITurnToParameterAngleProxy)
        equal = (((ITurnToParameterAngleProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode()
  {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Overrides the base so the type is read through this class's binding and handle rather than the
  /// base ones.
  /// </summary>
  public override TurnToParameterTypeProxy getTurnToParameterType() {
    TurnToParameterTypeProxy ret = (TurnToParameterTypeProxy)NativeBindings.CSharp_ITurnToParameterAngleProxy_getTurnToParameterType(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy getAngles() {
    // Built with ownership true, so the returned proxy deletes its native angles when it is
    // disposed or finalized.
    TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeBindings.CSharp_ITurnToParameterAngleProxy_getAngles(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setAngles(TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy angles) {
    // getCPtr turns a null angles argument into a zero handle before the call.
    NativeBindings.CSharp_ITurnToParameterAngleProxy_setAngles(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy.getCPtr(angles));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
