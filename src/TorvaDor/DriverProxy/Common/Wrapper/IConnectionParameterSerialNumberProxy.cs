/*
 * Wraps a native serial-number connection parameter, with a getter and a setter for the number as
 * a string. The constructor upcasts the pointer for the base proxy and keeps the original pointer
 * for its own calls. Both levels share one swigCMemOwn flag, so the native object is deleted by
 * this class's delete call only.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IConnectionParameterSerialNumberProxy : IConnectionParameterProxy {
	/// <summary>
	/// Holds the pointer as this derived type, while the base class keeps the upcast pointer; the
	/// two addresses need not match, so calls here must use this field.
	/// </summary>
	private HandleRef swigCPtr;

	/// <summary>
	/// The pointer is converted to the base type before the base constructor stores it, and
	/// cMemoryOwn is recorded there.
	/// </summary>
	public IConnectionParameterSerialNumberProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterSerialNumberProxy_SWIGUpcast(cPtr), cMemoryOwn) {
		swigCPtr = new HandleRef(this, cPtr);
	}

  public static new HandleRef getCPtr(IConnectionParameterSerialNumberProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterSerialNumberProxy() {
    Dispose();
  }

  /// <summary>
  /// The derived delete runs first and clears swigCMemOwn, so the chained base.Dispose finds no
  /// ownership and only zeroes its own handle instead of deleting a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterSerialNumberProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Compares the derived pointer, so a plain base-class wrapper is never equal to this type.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterSerialNumberProxy)
      equal = (((IConnectionParameterSerialNumberProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public override ConnectionParameterTypeProxy getConnectionParameterType() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterSerialNumberProxy_getConnectionParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  public virtual string getSerialNumber() {
    // The string is marshalled from native code on each call; nothing is cached on the managed
    // side.
    string ret = TorvaDorCommonPINVOKE.IConnectionParameterSerialNumberProxy_getSerialNumber(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setSerialNumber(string serialNumber) {
    // The managed string is marshalled to native code; any native rejection surfaces through the
    // pending-exception check.
    TorvaDorCommonPINVOKE.IConnectionParameterSerialNumberProxy_setSerialNumber(swigCPtr, serialNumber);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
