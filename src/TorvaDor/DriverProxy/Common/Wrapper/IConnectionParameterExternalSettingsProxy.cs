/*
 * Wraps a native connection-parameter object that holds a communicator, letting managed code fetch
 * it as an ICommunicatorProxy or replace it. The Bluetooth wrapper derives from this class, so for
 * such objects the pointer stored here is the one upcast to this type. Each call passes the
 * HandleRef-held pointer to a TorvaDorCommonPINVOKE entry point and then checks for a pending
 * native exception.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IConnectionParameterExternalSettingsProxy : IConnectionParameterProxy {
  private HandleRef cPtr;

  public IConnectionParameterExternalSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterExternalSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    this.cPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterExternalSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.cPtr;
  }

  ~IConnectionParameterExternalSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(cPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterExternalSettingsProxy(cPtr);
        }
        cPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterExternalSettingsProxy)
      equal = (((IConnectionParameterExternalSettingsProxy)obj).cPtr.Handle == this.cPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.cPtr.Handle.ToInt64();
  }

  public virtual ICommunicatorProxy getCommunicator() {
    // The returned wrapper is built with cMemoryOwn false, so disposing it does not make that
    // wrapper delete the native communicator. Each call creates a new wrapper object around the
    // returned pointer.
    ICommunicatorProxy ret = new ICommunicatorProxy(TorvaDorCommonPINVOKE.IConnectionParameterExternalSettingsProxy_getCommunicator(cPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setCommunicator(ICommunicatorProxy communicator) {
    // Only the pointer is passed. The communicator proxy's own ownership flag is not changed here,
    // so the caller's wrapper still decides whether it deletes its native object.
    TorvaDorCommonPINVOKE.IConnectionParameterExternalSettingsProxy_setCommunicator(cPtr, ICommunicatorProxy.getCPtr(communicator));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
