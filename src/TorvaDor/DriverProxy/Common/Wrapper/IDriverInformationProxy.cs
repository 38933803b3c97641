/*
 * Wraps a native driver-information object and exposes its identifying strings through five
 * getters. Each getter calls its native function with the stored handle and rethrows any native
 * error recorded during the call before it returns the string. There is no callback registration,
 * and Dispose deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IDriverInformationProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; the flag is cleared before the delete, so the
  /// delete cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;

  public IDriverInformationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDriverInformationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDriverInformationProxy() {
    Dispose();
  }

  /// <summary>
  /// The finalizer and user code both reach this, and the zero-handle check makes repeat calls
  /// harmless.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IDriverInformationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IDriverInformationProxy)
        equal = (((IDriverInformationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address are kept, so 0x300000008 gives 8.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual string getUniqueId() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getUniqueId(swigCPtr);
    // A pending native error is thrown before ret is returned, so callers never receive a string
    // from a failed call.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getDisplayName() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getDisplayName(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getVersion() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getVersion(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getCopyright() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getCopyright(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getLicenseName() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getLicenseName(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
