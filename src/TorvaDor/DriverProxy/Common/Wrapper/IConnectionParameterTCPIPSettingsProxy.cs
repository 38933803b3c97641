/*
 * Wraps a native TCP/IP connection parameter under the external-settings proxy, exposing an IPv4
 * address string and a port int. The address and the port have separate getters and setters, and
 * each call goes straight to native code with no managed-side caching. Construction upcasts the
 * pointer for the base class and keeps the original pointer for local calls. Disposal deletes
 * through the TCP/IP entry point only when owned, then clears the handles up the chain.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IConnectionParameterTCPIPSettingsProxy : IConnectionParameterExternalSettingsProxy {
	/// <summary>
	/// Pointer as the TCP/IP type; it may differ from the upcast address stored by the base proxy.
	/// </summary>
	private HandleRef swigCPtr;

	public IConnectionParameterTCPIPSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	}

  public static new HandleRef getCPtr(IConnectionParameterTCPIPSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterTCPIPSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// The order matters: the derived delete runs and clears ownership before base.Dispose, so the
  /// object is deleted once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterTCPIPSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality needs both the same type and the same derived pointer.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterTCPIPSettingsProxy)
      equal = (((IConnectionParameterTCPIPSettingsProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override ConnectionParameterTypeProxy getConnectionParameterType() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_getConnectionParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  /// <summary>
  /// The address is returned as the native side formats it; no parsing or validation happens here.
  /// </summary>
  public virtual string getIPV4Address() {
    string ret = TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_getIPV4Address(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getTCPIPPort() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_getTCPIPPort(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setting the address leaves the port untouched; the two values are updated through separate
  /// native calls.
  /// </summary>
  public virtual void setIPV4Address(string ipAddress) {
    TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_setIPV4Address(swigCPtr, ipAddress);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The port int is passed unchanged, so an out-of-range value reaches native code as given.
  /// </summary>
  public virtual void setTCPIPPort(int port) {
    TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_setTCPIPPort(swigCPtr, port);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
