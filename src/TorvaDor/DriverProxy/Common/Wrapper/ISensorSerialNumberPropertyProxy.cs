/*
 * Wraps a native serial-number property object, holding a pointer typed for this class alongside
 * the base's upcast pointer. Dispose or the finalizer deletes the object only when this wrapper
 * owns it, and equality and hashing follow the native address.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISensorSerialNumberPropertyProxy : IStringSensorProperty {
  private HandleRef swigCPtr;

  public ISensorSerialNumberPropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorSerialNumberPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISensorSerialNumberPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISensorSerialNumberPropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before deleting means a repeat Dispose skips the delete.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorSerialNumberPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Compares native addresses, so two wrappers over one object are equal.
    if (obj is ISensorSerialNumberPropertyProxy) equal = (((ISensorSerialNumberPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}

}
