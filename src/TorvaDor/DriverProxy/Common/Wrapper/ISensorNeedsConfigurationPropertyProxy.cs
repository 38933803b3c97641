/*
 * Wraps a native boolean sensor property behind an opaque pointer. The upcast pointer goes to
 * IBoolSensorProperty, and the original is kept here. Disposal deletes the native object at most
 * once, only when owned, and then disposes the base.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ISensorNeedsConfigurationPropertyProxy : IBoolSensorProperty {
  private HandleRef swigCPtr;

  ~ISensorNeedsConfigurationPropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorNeedsConfigurationPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ISensorNeedsConfigurationPropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorNeedsConfigurationPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base constructor has already received the upcast form of the pointer, so the base and
    // this wrapper may hold different addresses for the same object.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISensorNeedsConfigurationPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISensorNeedsConfigurationPropertyProxy) {
      equal = ((ISensorNeedsConfigurationPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }
}

}
