/*
 * Wraps a native connection-parameter object that is reached only through a pointer, passing the
 * stored HandleRef to a matching TorvaDorCommonPINVOKE entry point on every call. After each
 * native call, the code checks SWIGPendingException.Pending and throws any exception the native
 * side recorded, so native errors surface as managed exceptions. The static getters ask the native
 * side for the same object viewed as one specific settings kind. They wrap the returned pointer in
 * a non-owning proxy, or return null when that pointer is zero. The swigCMemOwn flag decides
 * whether Dispose deletes the native object, and derived proxies chain their own Dispose into this
 * one.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IConnectionParameterProxy : global::System.IDisposable {
	/// <summary>
	/// A HandleRef rather than a bare IntPtr, so this wrapper stays reachable until a P/Invoke call
	/// that receives it has returned; a zero Handle marks a disposed or empty wrapper.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// True when this wrapper must delete the native object on Dispose; it is protected so derived
	/// Dispose methods can clear it before the base class runs.
	/// </summary>
	protected bool swigCMemOwn;

	public IConnectionParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

  /// <summary>
  /// Null maps to a zero handle, so the static getters below can forward a null iObj to native code
  /// without dereferencing it here.
  /// </summary>
  public static HandleRef getCPtr(IConnectionParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed explicitly; Dispose suppresses this finalizer once it
  /// has run.
  /// </summary>
  ~IConnectionParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The zero-handle check makes repeated calls no-ops. Ownership is cleared before the delete
  /// call, so one native object is deleted at most once through this wrapper. A non-owning wrapper
  /// only forgets its pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so a second Dispose call still suppresses
      // finalization.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, so two distinct managed wrappers around the same pointer
  /// compare equal; null or any other type gives false.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterProxy)
      equal = (((IConnectionParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Derived from the same pointer as Equals, so equal wrappers get equal hashes; on 64-bit the
    // cast keeps only the low 32 bits.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native int is cast to the enum without a range check, so an unlisted value comes back as
  /// an unnamed enum value.
  /// </summary>
  public virtual ConnectionParameterTypeProxy getConnectionParameterType() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getConnectionParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  /// <summary>
  /// Being static, this accepts a null iObj, which travels to native code as a zero handle through
  /// getCPtr.
  /// </summary>
  public static IConnectionParameterSerialSettingsProxy getSerialSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getSerialSettings(IConnectionParameterProxy.getCPtr(iObj));
    // The wrapper is built with cMemoryOwn false, so disposing it never deletes the native object
    // it views.
    IConnectionParameterSerialSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterSerialSettingsProxy(cPtr, false);
    // The check comes after wrapping, so when a pending exception is thrown the new wrapper is
    // simply dropped.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IConnectionParameterExternalSettingsProxy getExternalSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getExternalSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterExternalSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterExternalSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as getSerialSettings: a zero pointer gives null, otherwise a non-owning Bluetooth
  /// wrapper.
  /// </summary>
  public static IConnectionParameterBluetoothSettingsProxy getBluetoothSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getBluetoothSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterBluetoothSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterBluetoothSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IConnectionParameterWifiSettingsProxy getWifiSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getWifiSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterWifiSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterWifiSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The TCP/IP wrapper built here passes its pointer through its own upcast before this class
  /// stores it.
  /// </summary>
  public static IConnectionParameterTCPIPSettingsProxy getTCPIPSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getTCPIPSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterTCPIPSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterTCPIPSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IConnectionParameterRadioSettingsProxy getRadioSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getRadioSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterRadioSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterRadioSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The USB wrapper is non-owning, so its Dispose and its finalizer leave the native object in
  /// place.
  /// </summary>
  public static IConnectionParameterUSBSettingsProxy getUSBSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getUSBSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterUSBSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterUSBSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The serial-number kind derives directly from this class rather than from the external-settings
  /// proxy.
  /// </summary>
  public static IConnectionParameterSerialNumberProxy getSerialNumberSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getSerialNumberSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterSerialNumberProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterSerialNumberProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IConnectionParameterPukProxy getPukSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getPukSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterPukProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterPukProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IConnectionParameterPinProxy getPinSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getPinSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterPinProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterPinProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other getters, the diagnostic wrapper does not own the native object.
  /// </summary>
  public static IConnectionParameterDiagnosticSettingsProxy getDiagnosticSettings(IConnectionParameterProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getDiagnosticSettings(IConnectionParameterProxy.getCPtr(iObj));
    IConnectionParameterDiagnosticSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterDiagnosticSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
