namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ICorrectionDataSourceBrimetoHubSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICorrectionDataSourceBrimetoHubSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICorrectionDataSourceBrimetoHubSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceBrimetoHubSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ICorrectionDataSourceBrimetoHubSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public enum LocalCorrectionTypeProxy {
    LocalCorrectionType_Unknown,
    LocalCorrectionType_InActive,
    LocalCorrectionType_NTRIP,
    LocalCorrectionType_DirectIP
  }

  public virtual void addConnectionStateListener(IRTKConnectionStatusListenerProxy value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_addConnectionStateListener(swigCPtr, IRTKConnectionStatusListenerProxy.GetHandle(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeConnectionStateListener(IRTKConnectionStatusListenerProxy value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_removeConnectionStateListener(swigCPtr, IRTKConnectionStatusListenerProxy.GetHandle(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual LocalCorrectionTypeProxy getLocalCorrectionType() {
    LocalCorrectionTypeProxy ret = (LocalCorrectionTypeProxy)NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionType(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalCorrectionType(LocalCorrectionTypeProxy value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionType(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setUseLocalSettings(bool value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setUseLocalSettings(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual bool getUseLocalSettings() {
    bool ret = NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getUseLocalSettings(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setUseRTXFallBack(bool value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setUseRTXFallBack(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual bool getUseRTXFallBack() {
    bool ret = NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getUseRTXFallBack(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setUseSBAS(bool value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setUseSBAS(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual bool getUseSBAS() {
    bool ret = NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getUseSBAS(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setUseSurveyMonitor(bool value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setUseSurveyMonitor(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual bool getUseSurveyMonitor() {
    bool ret = NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getUseSurveyMonitor(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual CorrectionDataFormatProxy getLocalCorrectionDataFormat() {
    CorrectionDataFormatProxy ret = (CorrectionDataFormatProxy)NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionDataFormat(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalCorrectionDataFormat(CorrectionDataFormatProxy value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionDataFormat(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setLocalMountPoint(string value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalMountPoint(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual string getLocalMountPoint() {
    string ret = NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalMountPoint(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalServerAddress(string value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerAddress(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual string getLocalServerAddress() {
    string ret = NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerAddress(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalServerPort(int value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerPort(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual int getLocalServerPort() {
    int ret = NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerPort(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getLocalUser() {
    string ret = NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalUser(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalUser(string value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalUser(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setLocalPassword(string value) {
    NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalPassword(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual string getLocalPassword() {
    string ret = NativeBridge.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalPassword(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
