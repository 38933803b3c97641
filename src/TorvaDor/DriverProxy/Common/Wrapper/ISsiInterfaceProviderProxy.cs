/*
 * Wraps a native provider that reports which interface types it supports and hands them out as
 * generic ISsiInterfaceProxy objects. Callers usually ask isInterfaceTypeSupported or
 * listSupportedInterfaces first, then getInterface, then narrow the result with a static getter
 * such as ISsiInstrumentFilesProxy.getSsiInstrumentFiles. It stands alone, not deriving from
 * ISsiInterfaceProxy.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiInterfaceProviderProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared in Dispose before the native delete, so the native object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public ISsiInterfaceProviderProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiInterfaceProviderProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiInterfaceProviderProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiInterfaceProviderProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiInterfaceProviderProxy)
      equal = (swigCPtr.Handle.ToInt64() == ((ISsiInterfaceProviderProxy)obj).swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The vector wrapper owns its native copy (true) and frees it on disposal.
  /// </summary>
  public virtual SsiInterfaceTypeVector listSupportedInterfaces() {
    SsiInterfaceTypeVector ret = new SsiInterfaceTypeVector(TorvaDorCommonPINVOKE.ISsiInterfaceProviderProxy_listSupportedInterfaces(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is passed as its int value. A zero pointer returns null; otherwise the wrapper is
  /// non-owning, so disposing it does not delete the interface from the provider.
  /// </summary>
  public virtual ISsiInterfaceProxy getInterface(SsiInterfaceTypeProxy type) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiInterfaceProviderProxy_getInterface(swigCPtr, (int)type);
    ISsiInterfaceProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiInterfaceProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isInterfaceTypeSupported(SsiInterfaceTypeProxy interfaceType) {
    bool ret = TorvaDorCommonPINVOKE.ISsiInterfaceProviderProxy_isInterfaceTypeSupported(swigCPtr, (int)interfaceType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
