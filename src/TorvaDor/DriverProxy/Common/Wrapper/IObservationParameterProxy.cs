/*
 * Wraps a native observation parameter so callers can ask for its parameter type, and serves as
 * the base for IObservationWarningLevelProxy views. Dispose deletes the native object only when
 * this wrapper owns it and then zeroes the handle, so repeat calls and the finalizer do no further
 * native work.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IObservationParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IObservationParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IObservationParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IObservationParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IObservationParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IObservationParameterProxy) {
      equal = (((IObservationParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address survive; for example, address 0x100000010 hashes to 16.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual ObservationParameterTypeProxy getParameterType() {
    // The native int is cast straight to the enum, so a value with no named member still comes
    // back without error.
    ObservationParameterTypeProxy ret = (ObservationParameterTypeProxy)TorvaDorCommonPINVOKE.IObservationParameterProxy_getParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
