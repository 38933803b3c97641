/*
 * Exposes the option-code capability of a native interface object. getSsiOptionCode asks a given
 * ISsiInterfaceProxy for it, and installOptionCode passes a code string to the native side.
 * Dispose and the finalizer share one locked path, so the native object is released at most once,
 * and only when this instance owns it.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiOptionCodeProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  public ISsiOptionCodeProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiOptionCodeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiOptionCodeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiOptionCodeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiOptionCodeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ISsiOptionCodeProxy)
        equal = (((ISsiOptionCodeProxy)obj).swigCPtr.Handle.Equals(swigCPtr.Handle));
      return equal;
  }

  public override int GetHashCode() {
    return swigCPtr.Handle.GetHashCode();
  }

  public virtual void installOptionCode(string code) {
    // The code string is passed to the native call unchanged; nothing on the C# side checks its
    // content.
    TorvaDorCommonPINVOKE.ISsiOptionCodeProxy_installOptionCode(swigCPtr, code);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public static ISsiOptionCodeProxy getSsiOptionCode(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiOptionCodeProxy_getSsiOptionCode(ISsiInterfaceProxy.getCPtr(iObj));
    // A zero pointer yields null. A non-null result is built with ownership false, so disposing it
    // never deletes the native object.
    ISsiOptionCodeProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiOptionCodeProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
