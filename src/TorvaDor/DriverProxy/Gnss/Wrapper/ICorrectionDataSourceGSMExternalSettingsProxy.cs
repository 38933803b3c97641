namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ICorrectionDataSourceGSMExternalSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICorrectionDataSourceGSMExternalSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICorrectionDataSourceGSMExternalSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceGSMExternalSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ICorrectionDataSourceGSMExternalSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void setDialInNumber(string value) {
    NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_setDialInNumber(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setDialInitCommand(string value) {
    NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_setDialInitCommand(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setDataFormat(CorrectionDataFormatProxy value) {
    NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_setDataFormat(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setHangUpCommand(string value) {
    NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_setHangUpCommand(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void addDialInStatusListener(IDialInStatusListenerProxy value) {
    NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_addDialInStatusListener(swigCPtr, IDialInStatusListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeDialInStatusListener(IDialInStatusListenerProxy value) {
    NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_removeDialInStatusListener(swigCPtr, IDialInStatusListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setDialCommand(string value) {
    NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_setDialCommand(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual string getDialCommand() {
    string ret = NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_getDialCommand(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getDialInNumber() {
    string ret = NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_getDialInNumber(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getDialInitCommand() {
    string ret = NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_getDialInitCommand(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual CorrectionDataFormatProxy getDataFormat() {
    CorrectionDataFormatProxy ret = (CorrectionDataFormatProxy)NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_getDataFormat(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getHangUpCommand() {
    string ret = NativeBridge.ICorrectionDataSourceGSMExternalSettingsProxy_getHangUpCommand(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
