/*
 * Exposes the power capability of a native interface object. Callers can register or remove
 * listeners for changes of the current power source, read the current source, and list all
 * sources. Each call passes this instance's pointer to a TorvaDorCommonPINVOKE function and then
 * throws whatever exception that call left pending. Results differ in ownership: the list of
 * sources is returned in an owning vector, while the current source is wrapped without ownership.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiPowerProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  public ISsiPowerProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiPowerProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiPowerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiPowerProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiPowerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ISsiPowerProxy)
        equal = (((ISsiPowerProxy)obj).swigCPtr.Handle.Equals(swigCPtr.Handle));
      return equal;
  }

  public override int GetHashCode() {
    return swigCPtr.Handle.GetHashCode();
  }

  public virtual void addCurrentPowerSourceChangedListener(ICurrentPowerSourceChangedListenerProxy listener) {
    // A null listener is sent as a zero pointer through getCPtr instead of being rejected here.
    TorvaDorCommonPINVOKE.ISsiPowerProxy_addCurrentPowerSourceChangedListener(swigCPtr, ICurrentPowerSourceChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCurrentPowerSourceChangedListener(ICurrentPowerSourceChangedListenerProxy listener) {
    // Removal passes the listener's native pointer the same way as registration does.
    TorvaDorCommonPINVOKE.ISsiPowerProxy_removeCurrentPowerSourceChangedListener(swigCPtr, ICurrentPowerSourceChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IPowerSourceProxy getCurrentPowersource() {
    // The returned pointer is not checked for zero, so this method never returns null. The wrapper
    // is created with ownership false, so disposing it does not delete the native power source.
    IPowerSourceProxy ret = new IPowerSourceProxy(TorvaDorCommonPINVOKE.ISsiPowerProxy_getCurrentPowersource(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPowerSourceVector getPowerSources() {
    // The vector is created with the ownership flag set, unlike the single source returned by
    // getCurrentPowersource.
    IPowerSourceVector ret = new IPowerSourceVector(TorvaDorCommonPINVOKE.ISsiPowerProxy_getPowerSources(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISsiPowerProxy getSsiPower(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiPowerProxy_getSsiPower(ISsiInterfaceProxy.getCPtr(iObj));
    // A zero pointer gives null. Otherwise the wrapper is non-owning, so its Dispose only clears
    // the handle.
    ISsiPowerProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiPowerProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
