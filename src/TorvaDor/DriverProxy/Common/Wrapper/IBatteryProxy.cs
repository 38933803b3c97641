/*
 * Wraps a native battery object so managed code can read its level, state and charging state. Each
 * getter passes the held pointer into one native call, then rethrows any error that call left
 * pending. The pointer is kept here and also handed upcast to the power-source base, and both
 * share one ownership flag that decides whether disposal frees the native object.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBatteryProxy : IPowerSourceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the power-source type, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  public IBatteryProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBatteryProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBatteryProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBatteryProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete and before base.Dispose, so the base, which
          // reads the same inherited flag, does not free the object a second time.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBatteryProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBatteryProxy)
      equal = ((IBatteryProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getLevel() {
    int ret = TorvaDorCommonPINVOKE.IBatteryProxy_getLevel(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual BatteryStateProxy getBatteryState() {
    BatteryStateProxy ret = (BatteryStateProxy)TorvaDorCommonPINVOKE.IBatteryProxy_getBatteryState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual BatteryChargingStateProxy getBatteryChargingState() {
    BatteryChargingStateProxy ret = (BatteryChargingStateProxy)TorvaDorCommonPINVOKE.IBatteryProxy_getBatteryChargingState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
