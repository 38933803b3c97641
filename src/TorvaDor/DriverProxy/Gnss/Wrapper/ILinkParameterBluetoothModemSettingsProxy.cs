namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ILinkParameterBluetoothModemSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILinkParameterBluetoothModemSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILinkParameterBluetoothModemSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterBluetoothModemSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ILinkParameterBluetoothModemSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void setBluetoothAddress(string value) {
    NativeBridge.ILinkParameterBluetoothModemSettingsProxy_setBluetoothAddress(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setBluetoothPin(string value) {
    NativeBridge.ILinkParameterBluetoothModemSettingsProxy_setBluetoothPin(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setModemPin(string value) {
    NativeBridge.ILinkParameterBluetoothModemSettingsProxy_setModemPin(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual BluetoothDeviceContainerProxy loadBluetoothDevices() {
    IntPtr cPtr = NativeBridge.ILinkParameterBluetoothModemSettingsProxy_loadBluetoothDevices(swigCPtr);
    BluetoothDeviceContainerProxy ret = (cPtr == IntPtr.Zero) ? null : new BluetoothDeviceContainerProxy(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
