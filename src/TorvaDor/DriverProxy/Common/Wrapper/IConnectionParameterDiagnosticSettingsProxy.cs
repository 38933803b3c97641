/*
 * Wraps a native diagnostic connection-parameter object whose only setting operation is a
 * name/value pair pushed through set. It follows the pattern of the other parameter wrappers: a
 * pointer held in a HandleRef, native calls through TorvaDorCommonPINVOKE with a pending-exception
 * check after each, and owner-aware disposal that ends in the base Dispose.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IConnectionParameterDiagnosticSettingsProxy : IConnectionParameterProxy {
  private HandleRef cPtr;

  public IConnectionParameterDiagnosticSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterDiagnosticSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    this.cPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterDiagnosticSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.cPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so an undisposed owning wrapper still releases its native object
  /// when collected. An explicit Dispose suppresses this finalizer.
  /// </summary>
  ~IConnectionParameterDiagnosticSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(cPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterDiagnosticSettingsProxy(cPtr);
        }
        cPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterDiagnosticSettingsProxy)
      equal = (((IConnectionParameterDiagnosticSettingsProxy)obj).cPtr.Handle == this.cPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // The handle is narrowed to int, so in a 64-bit process only its low 32 bits count. Handles
    // 0x1_0000_0040 and 0x2_0000_0040 both hash to 0x40, which is allowed because Equals still
    // tells them apart.
    return (int)this.cPtr.Handle.ToInt64();
  }

  public override ConnectionParameterTypeProxy getConnectionParameterType() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterDiagnosticSettingsProxy_getConnectionParameterType(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  public virtual void set(string parameter, string value) {
    // Both strings go to the native set call as given. If the call records an error, it is thrown
    // on the next line, after the call returns.
    TorvaDorCommonPINVOKE.IConnectionParameterDiagnosticSettingsProxy_set(cPtr, parameter, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
