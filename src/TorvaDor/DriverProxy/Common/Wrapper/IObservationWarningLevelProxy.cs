/*
 * Extends the observation parameter wrapper with a warning level that can be read and written on
 * the native object. The base stores the upcast pointer and this class stores its own, and Dispose
 * deletes through this class's handle before the base runs. getObservationWarningLevel takes any
 * parameter wrapper and returns a non-owning warning-level view, or null for a zero native result.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IObservationWarningLevelProxy : IObservationParameterProxy {
  private HandleRef swigCPtr;

  public IObservationWarningLevelProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IObservationWarningLevelProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IObservationWarningLevelProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IObservationWarningLevelProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IObservationWarningLevelProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IObservationWarningLevelProxy) {
      equal = (((IObservationWarningLevelProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual void setWarningLevel(WarningLevelProxy level) {
    // The native side receives the enum member's underlying int value.
    TorvaDorCommonPINVOKE.IObservationWarningLevelProxy_setWarningLevel(swigCPtr, (int)level);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual WarningLevelProxy getWarningLevel() {
    // The returned int becomes a WarningLevelProxy by a plain cast with no range check.
    WarningLevelProxy ret = (WarningLevelProxy)TorvaDorCommonPINVOKE.IObservationWarningLevelProxy_getWarningLevel(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IObservationWarningLevelProxy getObservationWarningLevel(IObservationParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IObservationWarningLevelProxy_getObservationWarningLevel(IObservationParameterProxy.getCPtr(iObj));
    // Built before the pending-exception check, so if that check throws the wrapper is dropped;
    // being non-owning, it frees nothing.
    IObservationWarningLevelProxy ret = (cPtr == IntPtr.Zero) ? null : new IObservationWarningLevelProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
