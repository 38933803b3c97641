/*
 * Wraps a native USB connection parameter under the external-settings proxy, exposing a vendor id
 * and a product id as ints. Each id has its own getter and setter, and every call checks for a
 * pending native exception before returning. The constructor upcasts the pointer for the base
 * class and keeps the derived pointer for the calls here. Disposal deletes through the USB entry
 * point when owned, then chains to the base proxies.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IConnectionParameterUSBSettingsProxy : IConnectionParameterExternalSettingsProxy {
	/// <summary>
	/// Derived-type pointer used by the USB calls; the base classes store the upcast address
	/// instead.
	/// </summary>
	private HandleRef swigCPtr;

	public IConnectionParameterUSBSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	}

  public static new HandleRef getCPtr(IConnectionParameterUSBSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterUSBSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before base.Dispose, so the base proxies zero their handles without
  /// deleting the native object again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterUSBSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Two USB wrappers are equal when they share the same derived native pointer.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterUSBSettingsProxy)
      equal = (((IConnectionParameterUSBSettingsProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override ConnectionParameterTypeProxy getConnectionParameterType() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_getConnectionParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  /// <summary>
  /// Ids travel as signed ints; no masking or range check happens in this class.
  /// </summary>
  public virtual int getVendorId() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_getVendorId(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is forwarded unchanged, and the product id is not affected.
  /// </summary>
  public virtual void setVendorId(int vendorId) {
    TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_setVendorId(swigCPtr, vendorId);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getProductId() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_getProductId(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like setVendorId, this performs no managed-side validation; native errors arrive as pending
  /// exceptions.
  /// </summary>
  public virtual void setProductId(int productId) {
    TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_setProductId(swigCPtr, productId);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
