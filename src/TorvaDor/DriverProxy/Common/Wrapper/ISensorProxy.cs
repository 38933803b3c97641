/*
 * Wraps a native sensor object for managed callers: each method forwards through the interop layer
 * with the held native pointer, then rethrows any exception the native side left pending. This
 * wrapper and its base share one native object, and one ownership flag decides whether Dispose or
 * the finalizer deletes it. Equality and hashing follow the native address, not the managed
 * reference.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISensorProxy : ISsiInterfaceProviderProxy {
  /// <summary>
  /// Pointer typed for this class; the base keeps its own upcast pointer to the same object, whose
  /// address may differ.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base, so a single flag decides whether this wrapper deletes the native
  /// object; the upcast converts the pointer to the base's native type before the base stores it.
  /// </summary>
  public ISensorProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISensorProxy obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISensorProxy() {
    // Runs the same release path as explicit disposal when the caller never disposed.
    Dispose();
  }
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so any later call cannot delete the object
          // again.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorProxy(swigCPtr);
        }
        // Zeroing the handle makes repeat calls skip the delete; any interop call on this wrapper
        // afterwards passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // swigCMemOwn is not declared here, so it is shared with the base and is already cleared
      // before base.Dispose runs.
      base.Dispose();
    }
  }

public override bool Equals(object obj) {
  bool equal = false;
  // Wrappers are equal when they hold the same native address, e.g. two proxies built from one
  // pointer; disposed wrappers all hold zero and so compare equal.
  if (obj is ISensorProxy)
    equal = (((ISensorProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
  return equal;
}

public override int GetHashCode() {
  // Truncates the 64-bit address to int; equal addresses give equal hashes, so this stays
  // consistent with Equals.
  return (int)this.swigCPtr.Handle.ToInt64();
}

  public virtual void addConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener) {
    // A null listener is sent as a null native pointer through getCPtr.
    TorvaDorCommonPINVOKE.ISensorProxy_addConnectionStateChangedListener(swigCPtr, IConnectionStateChangedListenerProxy.getCPtr(listener));
    // The native call records an exception instead of throwing across the boundary; this check
    // rethrows it as a managed exception.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISensorProxy_removeConnectionStateChangedListener(swigCPtr, IConnectionStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ConnectionSettingsProxy getConnectionSettings() {
    // false: the returned proxy does not own the settings object, so disposing it leaves the
    // native object alive.
    ConnectionSettingsProxy ret = new ConnectionSettingsProxy(TorvaDorCommonPINVOKE.ISensorProxy_getConnectionSettings(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ConnectionStateProxy getConnectionState() {
    // The native int result is cast straight to the enum with no range check.
    ConnectionStateProxy ret = (ConnectionStateProxy)TorvaDorCommonPINVOKE.ISensorProxy_getConnectionState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isConnectionTypeSupported(ConnectionTypeProxy connectionType) {
    // Enum arguments cross the boundary as their int values.
    bool ret = TorvaDorCommonPINVOKE.ISensorProxy_isConnectionTypeSupported(swigCPtr, (int)connectionType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isConnectionParameterTypeSupported(ConnectionTypeProxy connectionType, ConnectionParameterTypeProxy connectionParameterType) {
    bool ret = TorvaDorCommonPINVOKE.ISensorProxy_isConnectionParameterTypeSupported(swigCPtr, (int)connectionType, (int)connectionParameterType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ConnectionTypeVector listSupportedConnectionTypes() {
    // true: the returned vector owns the native vector and deletes it on Dispose or finalization.
    ConnectionTypeVector ret = new ConnectionTypeVector(TorvaDorCommonPINVOKE.ISensorProxy_listSupportedConnectionTypes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ConnectionParameterTypeVector listSupportedConnectionParameterTypes(ConnectionTypeProxy connectionType) {
    ConnectionParameterTypeVector ret = new ConnectionParameterTypeVector(TorvaDorCommonPINVOKE.ISensorProxy_listSupportedConnectionParameterTypes(swigCPtr, (int)connectionType), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterProxy createConnectionParameter(ConnectionParameterTypeProxy connectionParameterType) {
    // true: the caller owns the newly created parameter and frees it by disposing the returned
    // proxy.
    IConnectionParameterProxy ret = new IConnectionParameterProxy(TorvaDorCommonPINVOKE.ISensorProxy_createConnectionParameter(swigCPtr, (int)connectionParameterType), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void cancelConnect() {
    TorvaDorCommonPINVOKE.ISensorProxy_cancelConnect(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void disconnect() {
    // The parameterless overload and the overload taking a mode go to separate native entry
    // points.
    TorvaDorCommonPINVOKE.ISensorProxy_disconnect__SWIG_0(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void connect(ConnectionSettingsProxy connectionSettings) {
    // Settings pass as a native pointer; a null argument becomes a null pointer.
    TorvaDorCommonPINVOKE.ISensorProxy_connect(swigCPtr, ConnectionSettingsProxy.getCPtr(connectionSettings));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual DisconnectModeVector listSupportedDisconnectModes() {
    DisconnectModeVector ret = new DisconnectModeVector(TorvaDorCommonPINVOKE.ISensorProxy_listSupportedDisconnectModes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(DisconnectModeProxy disconnectMode) {
    bool ret = TorvaDorCommonPINVOKE.ISensorProxy_isSupported(swigCPtr, (int)disconnectMode);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void disconnect(DisconnectModeProxy disconnectMode) {
    TorvaDorCommonPINVOKE.ISensorProxy_disconnect__SWIG_1(swigCPtr, (int)disconnectMode);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
