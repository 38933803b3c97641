/*
 * Wraps a native Bluetooth connection-parameter object so managed code can read and set its
 * address, on top of the external-settings wrapper it derives from. The constructor gives the base
 * an upcast pointer and keeps the original pointer here. Each accessor passes that pointer to a
 * TorvaDorCommonPINVOKE entry point, then rethrows any exception the native layer left pending.
 * Dispose deletes the native object only when this wrapper owns it, then chains to the base
 * Dispose.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IConnectionParameterBluetoothSettingsProxy : IConnectionParameterExternalSettingsProxy {
  private HandleRef cPtr;

  /// <summary>
  /// The base class receives the pointer converted by
  /// IConnectionParameterBluetoothSettingsProxy_SWIGUpcast, while this class stores the unconverted
  /// one. Each level therefore calls native code with the pointer of its own type.
  /// </summary>
  public IConnectionParameterBluetoothSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterBluetoothSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    this.cPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterBluetoothSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.cPtr;
  }

  ~IConnectionParameterBluetoothSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(cPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The owner flag is cleared before the delete call. A second Dispose, including the one
          // the finalizer triggers, then cannot delete the same native object twice.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterBluetoothSettingsProxy(cPtr);
        }
        cPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterBluetoothSettingsProxy)
      equal = (((IConnectionParameterBluetoothSettingsProxy)obj).cPtr.Handle == this.cPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.cPtr.Handle.ToInt64();
  }

  public override ConnectionParameterTypeProxy getConnectionParameterType() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterBluetoothSettingsProxy_getConnectionParameterType(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  public virtual string getAddress() {
    string ret = TorvaDorCommonPINVOKE.IConnectionParameterBluetoothSettingsProxy_getAddress(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setAddress(string address) {
    TorvaDorCommonPINVOKE.IConnectionParameterBluetoothSettingsProxy_setAddress(cPtr, address);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
