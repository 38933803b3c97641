/*
 * Wraps a native string sensor property behind an opaque pointer. The pointer serves as the
 * wrapper's identity for Equals and GetHashCode, and Dispose releases it together with the
 * IStringSensorProperty base.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ISensorNamePropertyProxy : IStringSensorProperty {
  private HandleRef swigCPtr;

  ~ISensorNamePropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorNamePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ISensorNamePropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorNamePropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef references this wrapper, which keeps it from being collected while a native
    // call is still using the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISensorNamePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISensorNamePropertyProxy) {
      equal = ((ISensorNamePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }
}

}
