/*
 * Exposes a native subscription's type, start, end and option string as read-only calls. As a root
 * wrapper, it stores the ownership flag itself. Dispose deletes the native object only when that
 * flag is set, then zeroes the handle so that explicit and finalizer calls never delete twice.
 * Each getter calls native code and then throws any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISubscriptionProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// The flag is protected so that derived wrappers' Dispose can read and clear it.
  /// </summary>
  protected bool swigCMemOwn;

  public ISubscriptionProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ISubscriptionProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISubscriptionProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISubscriptionProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
      bool ret = false;
      if (obj is ISubscriptionProxy)
      {
          // Equal only for wrappers of this type holding the same native address.
          ret = ((ISubscriptionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
      }
      return ret;
  }
  public override int GetHashCode()
  {
      return (int) this.swigCPtr.Handle.ToInt64();
  }
  public virtual SubscriptionTypeProxy getSubscriptionType() {
    int ret = TorvaDorCommonPINVOKE.ISubscriptionProxy_getSubscriptionType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast without checking, so an unknown value yields an enum value with no
    // named member.
    return (SubscriptionTypeProxy)ret;
  }

  public virtual long getStart() {
    long ret = TorvaDorCommonPINVOKE.ISubscriptionProxy_getStart(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long getEnd() {
    long ret = TorvaDorCommonPINVOKE.ISubscriptionProxy_getEnd(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getOption() {
    // Any pending native exception is thrown before the string is returned.
    string ret = TorvaDorCommonPINVOKE.ISubscriptionProxy_getOption(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
