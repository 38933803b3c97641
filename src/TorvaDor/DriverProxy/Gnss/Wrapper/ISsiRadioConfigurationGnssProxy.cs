namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiRadioConfigurationGnssProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiRadioConfigurationGnssProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiRadioConfigurationGnssProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiRadioConfigurationGnssProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiRadioConfigurationGnssProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiRadioConfigurationGnssProxy getSsiRadioConfigurationGnss(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiRadioConfigurationGnssProxy_getSsiRadioConfigurationGnss(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiRadioConfigurationGnssProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiRadioConfigurationGnssProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual RadioProtocolTypeVector listSupportedRadioModes() {
    RadioProtocolTypeVector ret = new RadioProtocolTypeVector(NativeBridge.ISsiRadioConfigurationGnssProxy_listSupportedRadioModes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual IRadioConfigurationGnssProxy createRadioConfiguration(RadioProtocolTypeProxy value) {
    IntPtr cPtr = NativeBridge.ISsiRadioConfigurationGnssProxy_createRadioConfiguration(swigCPtr, (int)value);
    IRadioConfigurationGnssProxy ret = (cPtr == IntPtr.Zero) ? null : new IRadioConfigurationGnssProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual IRadioConfigurationGnssProxy getRadioConfiguration() {
    IntPtr cPtr = NativeBridge.ISsiRadioConfigurationGnssProxy_getRadioConfiguration(swigCPtr);
    IRadioConfigurationGnssProxy ret = (cPtr == IntPtr.Zero) ? null : new IRadioConfigurationGnssProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setRadioConfiguration(IRadioConfigurationGnssProxy configurationProxy) {
    NativeBridge.ISsiRadioConfigurationGnssProxy_setRadioConfiguration(swigCPtr, IRadioConfigurationGnssProxy.getCPtr(configurationProxy));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
