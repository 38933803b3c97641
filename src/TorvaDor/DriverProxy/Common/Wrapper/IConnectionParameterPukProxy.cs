/*
 * Wraps a native connection parameter that carries a PUK string, exposing getPuk, setPuk and the
 * parameter-type query. It shares the pattern of the sibling wrappers: a HandleRef-held pointer,
 * TorvaDorCommonPINVOKE calls each followed by a pending-exception check, and Dispose that deletes
 * the native object only when owned, then clears the handle and calls the base Dispose.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IConnectionParameterPukProxy : IConnectionParameterProxy {
  private HandleRef cPtr;

  public IConnectionParameterPukProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterPukProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    this.cPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterPukProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.cPtr;
  }

  ~IConnectionParameterPukProxy() {
    Dispose();
  }

  public override void Dispose() {
    // lock(this) keeps two concurrent Dispose calls from both seeing the owner flag set and
    // deleting the native object twice.
    lock(this) {
      if(cPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterPukProxy(cPtr);
        }
        cPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    // Equality means the same native pointer, not the same PUK value. Two wrappers created
    // separately around one native object are equal, while two objects holding the same PUK are
    // not.
    bool equal = false;
    if (obj is IConnectionParameterPukProxy)
      equal = (((IConnectionParameterPukProxy)obj).cPtr.Handle == this.cPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.cPtr.Handle.ToInt64();
  }

  public override ConnectionParameterTypeProxy getConnectionParameterType() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterPukProxy_getConnectionParameterType(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  public virtual string getPuk() {
    string ret = TorvaDorCommonPINVOKE.IConnectionParameterPukProxy_getPuk(cPtr);
    // Any exception the native layer recorded during the call is thrown here before ret is
    // returned, so a caller never receives a result from a failed call.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setPuk(string puk) {
    TorvaDorCommonPINVOKE.IConnectionParameterPukProxy_setPuk(cPtr, puk);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
