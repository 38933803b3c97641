namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ILinkParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILinkParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILinkParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ILinkParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ILinkParameterInternalRadioSettingsProxy getLinkParameterInternalRadioSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILinkParameterProxy_getLinkParameterInternalRadioSettings(ILinkParameterProxy.getCPtr(iObj));
    ILinkParameterInternalRadioSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterInternalRadioSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterExternalCorrectionDataSettingsProxy getLinkParameterExternalCorrectionDataSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILinkParameterProxy_getLinkParameterExternalCorrectionDataSettings(ILinkParameterProxy.getCPtr(iObj));
    ILinkParameterExternalCorrectionDataSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterExternalCorrectionDataSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterInternalInternetSettingsProxy getLinkParameterInternalInternetSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILinkParameterProxy_getLinkParameterInternalInternetSettings(ILinkParameterProxy.getCPtr(iObj));
    ILinkParameterInternalInternetSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterInternalInternetSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterBluetoothModemSettingsProxy getLinkParameterBluetoothModemSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILinkParameterProxy_getLinkParameterBluetoothModemSettings(ILinkParameterProxy.getCPtr(iObj));
    ILinkParameterBluetoothModemSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterBluetoothModemSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterExternalRadioSettingsProxy getLinkParameterExternalRadioSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILinkParameterProxy_getLinkParameterExternalRadioSettings(ILinkParameterProxy.getCPtr(iObj));
    ILinkParameterExternalRadioSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterExternalRadioSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterInternalModemSettingsProxy getLinkParameterInternalModemSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILinkParameterProxy_getLinkParameterInternalModemSettings(ILinkParameterProxy.getCPtr(iObj));
    ILinkParameterInternalModemSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterInternalModemSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
