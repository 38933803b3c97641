/*
 * Wraps a native radio connection parameter holding a channel and a network id, each with a
 * minimum and maximum reported by the native object. Like the other parameter wrappers, it keeps
 * the native pointer in a HandleRef and forwards each accessor to TorvaDorCommonPINVOKE. It
 * rethrows any pending native exception after each call, and Dispose deletes the native object
 * only when this wrapper owns it before chaining to the base Dispose.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IConnectionParameterRadioSettingsProxy : IConnectionParameterProxy {
  private HandleRef cPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Pass false for a pointer owned
  /// elsewhere, as getCommunicator does when it wraps a communicator.
  /// </summary>
  public IConnectionParameterRadioSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    this.cPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterRadioSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.cPtr;
  }

  ~IConnectionParameterRadioSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(cPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterRadioSettingsProxy(cPtr);
        }
        // After release the handle is zeroed, so later Dispose calls skip the native branch while
        // GC.SuppressFinalize and base.Dispose still run each time.
        cPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterRadioSettingsProxy)
      equal = (((IConnectionParameterRadioSettingsProxy)obj).cPtr.Handle == this.cPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.cPtr.Handle.ToInt64();
  }

  public override ConnectionParameterTypeProxy getConnectionParameterType() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_getConnectionParameterType(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  public virtual int getChannel() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_getChannel(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setChannel(int channel) {
    // The channel is forwarded without comparing it to getChannelMinimum or getChannelMaximum, so
    // a caller wanting to stay in range reads both first. With a minimum of 1 and a maximum of 10,
    // this wrapper would still pass a value of 12 on unchanged.
    TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_setChannel(cPtr, channel);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getChannelMaximum() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_getChannelMaximum(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getChannelMinimum() {
    // Each bound is its own native call with its own exception check, so reading a full range
    // takes two calls.
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_getChannelMinimum(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getNetworkId() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_getNetworkId(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setNetworkId(int networkId) {
    // Like setChannel, the network id is forwarded unchecked. getNetworkIdMinimum and
    // getNetworkIdMaximum give the bounds to compare it against.
    TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_setNetworkId(cPtr, networkId);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getNetworkIdMaximum() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_getNetworkIdMaximum(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getNetworkIdMinimum() {
    // This returns the lower network-id bound as a plain int, taken straight from the native call
    // once no exception is pending.
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_getNetworkIdMinimum(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
