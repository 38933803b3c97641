namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ILinkParameterExternalRadioSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILinkParameterExternalRadioSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILinkParameterExternalRadioSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterExternalRadioSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ILinkParameterExternalRadioSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getStopBits() {
    int ret = NativeBridge.ILinkParameterExternalRadioSettingsProxy_getStopBits(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setBaudRate(int value) {
    NativeBridge.ILinkParameterExternalRadioSettingsProxy_setBaudRate(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setDataBits(int value) {
    NativeBridge.ILinkParameterExternalRadioSettingsProxy_setDataBits(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setParity(ParityProxy value) {
    NativeBridge.ILinkParameterExternalRadioSettingsProxy_setParity(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setPort(int value) {
    NativeBridge.ILinkParameterExternalRadioSettingsProxy_setPort(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setStopBits(int value) {
    NativeBridge.ILinkParameterExternalRadioSettingsProxy_setStopBits(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual int getBaudRate() {
    int ret = NativeBridge.ILinkParameterExternalRadioSettingsProxy_getBaudRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getDataBits() {
    int ret = NativeBridge.ILinkParameterExternalRadioSettingsProxy_getDataBits(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ParityProxy getParity() {
    ParityProxy ret = (ParityProxy)NativeBridge.ILinkParameterExternalRadioSettingsProxy_getParity(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getPort() {
    int ret = NativeBridge.ILinkParameterExternalRadioSettingsProxy_getPort(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual RadioChannelVector scanForChannels(int port, int baudRate, int dataBits, int stopBits, ParityProxy arg4) {
    IntPtr cPtr = NativeBridge.ILinkParameterExternalRadioSettingsProxy_scanForChannels(swigCPtr, port, baudRate, dataBits, stopBits, (int)arg4);
    RadioChannelVector ret = (cPtr == IntPtr.Zero) ? null : new RadioChannelVector(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
