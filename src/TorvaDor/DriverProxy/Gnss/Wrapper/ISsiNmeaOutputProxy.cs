namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiNmeaOutputProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiNmeaOutputProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiNmeaOutputProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiNmeaOutputProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiNmeaOutputProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiNmeaOutputProxy getSsiNmeaOutput(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiNmeaOutputProxy_getSsiNmeaOutput(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiNmeaOutputProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiNmeaOutputProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addNmeaOutputListener(INmeaOutputListenerProxy value) {
    NativeBridge.ISsiNmeaOutputProxy_addNmeaOutputListener(swigCPtr, INmeaOutputListenerProxy.GetCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeNmeaOutputListener(INmeaOutputListenerProxy value) {
    NativeBridge.ISsiNmeaOutputProxy_removeNmeaOutputListener(swigCPtr, INmeaOutputListenerProxy.GetCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual NmeaDevicePortVector listSupportedNmeaDevicePorts() {
    NmeaDevicePortVector ret = new NmeaDevicePortVector(NativeBridge.ISsiNmeaOutputProxy_listSupportedNmeaDevicePorts(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void configureNmeaOutput(INmeaOutputSettingsProxy value) {
    NativeBridge.ISsiNmeaOutputProxy_configureNmeaOutput(swigCPtr, INmeaOutputSettingsProxy.GetCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual INmeaOutputSettingsProxy createNmeaOutputSettings(NmeaDevicePortProxy value) {
    IntPtr cPtr = NativeBridge.ISsiNmeaOutputProxy_createNmeaOutputSettings(swigCPtr, (int)value);
    INmeaOutputSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new INmeaOutputSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
