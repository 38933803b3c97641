/*
 * Wraps the startup-configuration capability of a native interface object. Callers can list the
 * supported startup modes, test a single mode, and read or set the current mode. Modes cross the
 * native boundary as int casts of StartupModeProxy in both directions. Each method throws any
 * exception the native call left pending before it returns, so a caller sees a value only after
 * that check has passed.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiStartupConfigurationProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  public ISsiStartupConfigurationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiStartupConfigurationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiStartupConfigurationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiStartupConfigurationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiStartupConfigurationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ISsiStartupConfigurationProxy)
        equal = (((ISsiStartupConfigurationProxy)obj).swigCPtr.Handle.Equals(swigCPtr.Handle));
      return equal;
  }

  public override int GetHashCode() {
    return swigCPtr.Handle.GetHashCode();
  }

  public virtual StartupModeVector listSupportedStartupModes() {
    // The vector is created with the ownership flag set, so the native list's lifetime follows the
    // returned wrapper, not this proxy.
    StartupModeVector ret = new StartupModeVector(TorvaDorCommonPINVOKE.ISsiStartupConfigurationProxy_listSupportedStartupModes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(StartupModeProxy mode) {
    // This is a separate native call and does not consult any vector returned by
    // listSupportedStartupModes.
    bool ret = TorvaDorCommonPINVOKE.ISsiStartupConfigurationProxy_isSupported(swigCPtr, (int)mode);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual StartupModeProxy getStartupMode() {
    // Casting an int to an enum never fails in C#. For example, if the native side returned 7 and
    // StartupModeProxy had no member with value 7, the result would simply be (StartupModeProxy)7,
    // so callers that switch on it see an unnamed value.
    StartupModeProxy ret = (StartupModeProxy)TorvaDorCommonPINVOKE.ISsiStartupConfigurationProxy_getStartupMode(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStartupMode(StartupModeProxy mode) {
    // The mode is sent as its int value, with no C# check against the supported list.
    TorvaDorCommonPINVOKE.ISsiStartupConfigurationProxy_setStartupMode(swigCPtr, (int)mode);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public static ISsiStartupConfigurationProxy getSsiStartupConfiguration(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiStartupConfigurationProxy_getSsiStartupConfiguration(ISsiInterfaceProxy.getCPtr(iObj));
    // A zero pointer gives null. Otherwise the wrapper is created without ownership, so disposing
    // it does not delete the native object.
    ISsiStartupConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiStartupConfigurationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
