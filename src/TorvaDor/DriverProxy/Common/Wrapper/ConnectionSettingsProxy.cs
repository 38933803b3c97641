/*
 * Wraps a native connection-settings object that pairs a connection type with its parameters, and
 * exposes lookup of one parameter, a presence check and a copy-out of all parameters. Identity is
 * the native address: Equals and GetHashCode both read the handle. Each accessor makes one native
 * call and rethrows a pending exception if one is flagged. Both public constructors create a
 * native object that this wrapper owns and deletes in Dispose.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ConnectionSettingsProxy : global::System.IDisposable {
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ConnectionSettingsProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

	/// <summary>
	/// Two wrappers around the same native object are equal whatever their ownership flags. After
	/// Dispose the handle is zero, so all disposed wrappers compare equal to each other.
	/// </summary>
	public override bool Equals(object obj) {
	  bool equal = false;
	  if (obj is ConnectionSettingsProxy) 
		equal = ((ConnectionSettingsProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
	  return equal;
	}
 
	/// <summary>
	/// Hashes the same handle that Equals compares, keeping the two consistent. The 64-bit address
	/// is cast to int, so only its low 32 bits count, and a disposed wrapper hashes to 0.
	/// </summary>
	public override int GetHashCode() {
	  return (int)this.swigCPtr.Handle.ToInt64();
	}

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ConnectionSettingsProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~ConnectionSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ConnectionSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The connection type crosses to native code as an int.
  /// </summary>
  public ConnectionSettingsProxy(ConnectionTypeProxy connectionType) : this(TorvaDorCommonPINVOKE.new_ConnectionSettingsProxy__SWIG_0((int)connectionType), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null parameter vector is passed as a zero handle through IConnectionParameterVector.getCPtr.
  /// </summary>
  public ConnectionSettingsProxy(ConnectionTypeProxy connectionType, IConnectionParameterVector parameter) : this(TorvaDorCommonPINVOKE.new_ConnectionSettingsProxy__SWIG_1((int)connectionType, IConnectionParameterVector.getCPtr(parameter)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public ConnectionTypeProxy getConnectionType() {
    ConnectionTypeProxy ret = (ConnectionTypeProxy)TorvaDorCommonPINVOKE.ConnectionSettingsProxy_getConnectionType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IConnectionParameterProxy getConnectionParameter(ConnectionParameterTypeProxy connectionParameterType) {
    // The returned proxy is built with ownership false, unlike getConnectionParameters, which
    // passes true for the vector it returns.
    IConnectionParameterProxy ret = new IConnectionParameterProxy(TorvaDorCommonPINVOKE.ConnectionSettingsProxy_getConnectionParameter(swigCPtr, (int)connectionParameterType), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lets a caller test for a parameter type before asking for it. getConnectionParameter does no
  /// such test on the managed side.
  /// </summary>
  public bool hasConnectionParameter(ConnectionParameterTypeProxy connectionParameterType) {
    bool ret = TorvaDorCommonPINVOKE.ConnectionSettingsProxy_hasConnectionParameter(swigCPtr, (int)connectionParameterType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IConnectionParameterVector getConnectionParameters() {
    IConnectionParameterVector ret = new IConnectionParameterVector(TorvaDorCommonPINVOKE.ConnectionSettingsProxy_getConnectionParameters(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
