/*
 * Wraps the subscriptions capability of a native interface object. Callers can list the supported
 * subscription types, ask whether one type is present, and fetch it. Subscription types cross to
 * the native side as int values of SubscriptionTypeProxy. getSubscription returns an owning
 * wrapper or null, while getSsiSubscriptions, which obtains the capability from a general
 * interface object, returns a non-owning one.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiSubscriptionsProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  public ISsiSubscriptionsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiSubscriptionsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiSubscriptionsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiSubscriptionsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the pointer was already released or never set. In that case only the
      // finalizer suppression and the base cleanup run again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiSubscriptionsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ISsiSubscriptionsProxy)
        equal = (((ISsiSubscriptionsProxy)obj).swigCPtr.Handle.Equals(swigCPtr.Handle));
      return equal;
  }

  public override int GetHashCode() {
    return swigCPtr.Handle.GetHashCode();
  }

  public virtual SubscriptionTypeVector listSupportedSubscriptionTypes() {
    SubscriptionTypeVector ret = new SubscriptionTypeVector(TorvaDorCommonPINVOKE.ISsiSubscriptionsProxy_listSupportedSubscriptionTypes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasSubscription(SubscriptionTypeProxy subscriptionType) {
    // hasSubscription and getSubscription are separate native calls. This class keeps no state
    // between them, so a true result here is not cached.
    bool ret = TorvaDorCommonPINVOKE.ISsiSubscriptionsProxy_hasSubscription(swigCPtr, (int)subscriptionType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISubscriptionProxy getSubscription(SubscriptionTypeProxy subscriptionType) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiSubscriptionsProxy_getSubscription(swigCPtr, (int)subscriptionType);
    // The returned wrapper has the ownership flag set, the flag that decides in these proxies'
    // Dispose whether the native object is deleted. A zero pointer from the native call gives
    // null.
    ISubscriptionProxy ret = (cPtr == IntPtr.Zero) ? null : new ISubscriptionProxy(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISsiSubscriptionsProxy getSsiSubscriptions(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiSubscriptionsProxy_getSsiSubscriptions(ISsiInterfaceProxy.getCPtr(iObj));
    // The result is non-owning, unlike the one from getSubscription, so disposing it leaves the
    // native object in place.
    ISsiSubscriptionsProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiSubscriptionsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
