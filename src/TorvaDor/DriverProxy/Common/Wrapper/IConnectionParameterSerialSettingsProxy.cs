/*
 * Wraps a native serial-port connection parameter under the external-settings proxy and exposes
 * its port as an int. Construction upcasts the pointer for the base class and keeps the original
 * pointer for local calls. Dispose deletes through the derived entry point, then chains to the
 * base, which is left with nothing to delete.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IConnectionParameterSerialSettingsProxy : IConnectionParameterExternalSettingsProxy {
	/// <summary>
	/// Derived-type pointer used for every call in this class; the base proxy holds the upcast
	/// address separately.
	/// </summary>
	private HandleRef swigCPtr;

	public IConnectionParameterSerialSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterSerialSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	}

  public static new HandleRef getCPtr(IConnectionParameterSerialSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterSerialSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before base.Dispose stops the base classes from issuing their own delete
  /// for the same native object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterSerialSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Only another serial-settings wrapper with the same derived pointer compares equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterSerialSettingsProxy)
      equal = (((IConnectionParameterSerialSettingsProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override ConnectionParameterTypeProxy getConnectionParameterType() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterSerialSettingsProxy_getConnectionParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  /// <summary>
  /// The port value comes straight from native code, with no range check here.
  /// </summary>
  public virtual int getPort() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterSerialSettingsProxy_getPort(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Any int is forwarded as given; validation, if any, happens natively and shows up as a pending
  /// exception.
  /// </summary>
  public virtual void setPort(int port) {
    TorvaDorCommonPINVOKE.IConnectionParameterSerialSettingsProxy_setPort(swigCPtr, port);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
