/*
 * Wraps a native radio battery object as an IBatteryProxy subclass. The base receives an upcast
 * pointer while this class keeps the derived pointer, and Dispose deletes through the derived
 * pointer when owning before passing control to the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/**
 * \class IRadioBatteryProxy
 * \ingroup ssi
 *
 * \par Overview:
 *     This class provides battery management access for the
 *     external radio device attached to the local driver.
 */

public class IRadioBatteryProxy : IBatteryProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base proxy is built on the upcast pointer, and this class keeps the original derived
  /// pointer.
  /// </summary>
  public IRadioBatteryProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IRadioBatteryProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRadioBatteryProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioBatteryProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IRadioBatteryProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called after the ownership flag has been cleared, so the base can reset its own handle.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IRadioBatteryProxy) {
      // Only the derived pointers are compared, and only against another IRadioBatteryProxy.
      equal = (((IRadioBatteryProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}
}
