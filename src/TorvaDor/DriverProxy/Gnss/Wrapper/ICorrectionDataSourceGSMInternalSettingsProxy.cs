namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ICorrectionDataSourceGSMInternalSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICorrectionDataSourceGSMInternalSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICorrectionDataSourceGSMInternalSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceGSMInternalSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ICorrectionDataSourceGSMInternalSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual CorrectionDataFormatProxy getDataFormat() {
    CorrectionDataFormatProxy ret = (CorrectionDataFormatProxy)NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_getDataFormat(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getDialCommand() {
    string ret = NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_getDialCommand(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getDialInNumber() {
    string ret = NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_getDialInNumber(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getDialInitCommand() {
    string ret = NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_getDialInitCommand(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addDialInStatusListener(IDialInStatusListenerProxy value) {
    NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_addDialInStatusListener(swigCPtr, IDialInStatusListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeDialInStatusListener(IDialInStatusListenerProxy value) {
    NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_removeDialInStatusListener(swigCPtr, IDialInStatusListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setDialCommand(string value) {
    NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_setDialCommand(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setDialInNumber(string value) {
    NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_setDialInNumber(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setDialInitCommand(string value) {
    NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_setDialInitCommand(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setDataFormat(CorrectionDataFormatProxy value) {
    NativeBridge.ICorrectionDataSourceGSMInternalSettingsProxy_setDataFormat(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
