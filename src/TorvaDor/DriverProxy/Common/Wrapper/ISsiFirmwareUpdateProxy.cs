/*
 * Wraps a native firmware-update interface through which managed code registers progress
 * listeners, starts an update from a firmware file path and can cancel it. Every method hands the
 * stored pointer to TorvaDorCommonPINVOKE and afterwards rethrows any exception the native call
 * left pending, so native failures surface as managed exceptions. getSsiFirmwareUpdate obtains a
 * non-owning wrapper from a generic ISsiInterfaceProxy. Dispose deletes the native object only
 * when the wrapper was created as owner.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiFirmwareUpdateProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  public ISsiFirmwareUpdateProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiFirmwareUpdateProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiFirmwareUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiFirmwareUpdateProxy() {
    // Finalization uses the same Dispose path, so a wrapper that was never disposed still frees a
    // native object it owns.
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiFirmwareUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiFirmwareUpdateProxy) {
      equal = (((ISsiFirmwareUpdateProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addProgressListener(IFirmwareUpdateProgressListenerProxy listener) {
    // getCPtr sends a null listener as a zero handle instead of throwing here.
    TorvaDorCommonPINVOKE.ISsiFirmwareUpdateProxy_addProgressListener(swigCPtr, IFirmwareUpdateProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeProgressListener(IFirmwareUpdateProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiFirmwareUpdateProxy_removeProgressListener(swigCPtr, IFirmwareUpdateProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void firmwareUpdate(string firmwareFile) {
    // The path string goes to native code as it is. Nothing here checks that the file exists.
    TorvaDorCommonPINVOKE.ISsiFirmwareUpdateProxy_firmwareUpdate(swigCPtr, firmwareFile);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cancelFirmwareUpdate() {
    TorvaDorCommonPINVOKE.ISsiFirmwareUpdateProxy_cancelFirmwareUpdate(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public static ISsiFirmwareUpdateProxy getSsiFirmwareUpdate(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiFirmwareUpdateProxy_getSsiFirmwareUpdate(ISsiInterfaceProxy.getCPtr(iObj));
    // A zero pointer maps to null, so callers test the result before using it.
    ISsiFirmwareUpdateProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiFirmwareUpdateProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
