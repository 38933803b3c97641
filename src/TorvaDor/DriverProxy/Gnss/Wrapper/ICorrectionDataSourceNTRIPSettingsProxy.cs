namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ICorrectionDataSourceNTRIPSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICorrectionDataSourceNTRIPSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICorrectionDataSourceNTRIPSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceNTRIPSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ICorrectionDataSourceNTRIPSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void setServerAddress(string value) {
    NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_setServerAddress(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setServerPort(int value) {
    NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_setServerPort(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setUser(string value) {
    NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_setUser(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual string getMountPoint() {
    string ret = NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_getMountPoint(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getPassword() {
    string ret = NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_getPassword(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getServerAddress() {
    string ret = NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_getServerAddress(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getServerPort() {
    int ret = NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_getServerPort(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getUser() {
    string ret = NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_getUser(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setMountPointRequestCallback(IMountPointRequestCallbackProxy callback) {
    NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_setMountPointRequestCallback(swigCPtr, IMountPointRequestCallbackProxy.getCPtr(callback));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeMountPointRequestCallback() {
    NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_removeMountPointRequestCallback(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void addConnectionStateListener(IRTKConnectionStatusListenerProxy value) {
    NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_addConnectionStateListener(swigCPtr, IRTKConnectionStatusListenerProxy.GetHandle(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeConnectionStateListener(IRTKConnectionStatusListenerProxy value) {
    NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_removeConnectionStateListener(swigCPtr, IRTKConnectionStatusListenerProxy.GetHandle(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setMountPoint(string value) {
    NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_setMountPoint(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setPassword(string value) {
    NativeBridge.ICorrectionDataSourceNTRIPSettingsProxy_setPassword(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
