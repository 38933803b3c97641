namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ICorrectionDataSourceProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICorrectionDataSourceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICorrectionDataSourceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ICorrectionDataSourceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ICorrectionDataSourceAdvancedProxy getCorrectionDataSourceAdvanced(ICorrectionDataSourceProxy iObj) {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourceAdvanced(ICorrectionDataSourceProxy.getCPtr(iObj));
    ICorrectionDataSourceAdvancedProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceAdvancedProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ICorrectionDataSourceGSMExternalSettingsProxy getCorrectionDataSourceGSMExternalSettings(ICorrectionDataSourceProxy iObj) {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourceGSMExternalSettings(ICorrectionDataSourceProxy.getCPtr(iObj));
    ICorrectionDataSourceGSMExternalSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceGSMExternalSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ICorrectionDataSourceGSMInternalSettingsProxy getCorrectionDataSourceGSMInternalSettings(ICorrectionDataSourceProxy iObj) {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourceGSMInternalSettings(ICorrectionDataSourceProxy.getCPtr(iObj));
    ICorrectionDataSourceGSMInternalSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceGSMInternalSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ICorrectionDataSourcePPPServiceSettingsProxy getCorrectionDataSourcePPPServiceSettings(ICorrectionDataSourceProxy iObj) {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourcePPPServiceSettings(ICorrectionDataSourceProxy.getCPtr(iObj));
    ICorrectionDataSourcePPPServiceSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourcePPPServiceSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ICorrectionDataSourceBrimetoHubSettingsProxy getCorrectionDataSourceBrimetoHubSettings() {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourceBrimetoHubSettings(swigCPtr);
    ICorrectionDataSourceBrimetoHubSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceBrimetoHubSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ICorrectionDataSourceNTRIPSettingsProxy getCorrectionDataSourceNTRIPSettings() {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourceNTRIPSettings(swigCPtr);
    ICorrectionDataSourceNTRIPSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceNTRIPSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ICorrectionDataSourceTCPSettingsProxy getCorrectionDataSourceTCPSettings() {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourceTCPSettings(swigCPtr);
    ICorrectionDataSourceTCPSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceTCPSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ICorrectionDataSourceRTXViaIpSettingsProxy getCorrectionDataSourceRTXViaIpSettings() {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourceRTXViaIpSettings(swigCPtr);
    ICorrectionDataSourceRTXViaIpSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceRTXViaIpSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ICorrectionDataSourceGSMInternalSettingsProxy getCorrectionDataSourceGSMInternalSettings() {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourceGSMInternalSettings(swigCPtr);
    ICorrectionDataSourceGSMInternalSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceGSMInternalSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ICorrectionDataSourceAdvancedProxy getCorrectionDataSourceAdvanced() {
    IntPtr cPtr = NativeBridge.ICorrectionDataSourceProxy_getCorrectionDataSourceAdvanced(swigCPtr);
    ICorrectionDataSourceAdvancedProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceAdvancedProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
