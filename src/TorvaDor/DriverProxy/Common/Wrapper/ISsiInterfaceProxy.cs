/*
 * Base proxy for native interface objects, holding a pointer and an ownership flag that derived
 * proxies share. Dispose deletes the native object only while it still owns it, then zeroes the
 * handle. The one query, getInterfaceType, reports which kind of interface the pointer refers to.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiInterfaceProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived Dispose methods can clear it first and stop this class from deleting
  /// again.
  /// </summary>
  protected bool swigCMemOwn;

  public ISsiInterfaceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiInterfaceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiInterfaceProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiInterfaceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiInterfaceProxy)
      equal = (swigCPtr.Handle.ToInt64() == ((ISsiInterfaceProxy)obj).swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native int is cast straight to SsiInterfaceTypeProxy, so a value with no named member
  /// still comes back unchanged.
  /// </summary>
  public virtual SsiInterfaceTypeProxy getInterfaceType() {
    int ret = TorvaDorCommonPINVOKE.ISsiInterfaceProxy_getInterfaceType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (SsiInterfaceTypeProxy)ret;
  }

}

}
