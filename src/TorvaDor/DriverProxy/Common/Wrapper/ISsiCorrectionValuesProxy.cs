/*
 * Wraps a native correction-values interface, letting managed code check whether a correction
 * value type is supported and fetch its error object. Each call passes the stored pointer and the
 * enum as an int to TorvaDorCommonPINVOKE, then rethrows any pending native exception.
 * getSsiCorrectionValues turns a generic ISsiInterfaceProxy into this type, returning null when
 * the native side yields a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiCorrectionValuesProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  public ISsiCorrectionValuesProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiCorrectionValuesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiCorrectionValuesProxy obj) {
    // A null wrapper maps to a zero handle, so passing null reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiCorrectionValuesProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A wrapper that is already disposed has a zero handle and goes straight on to the base
      // disposal.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiCorrectionValuesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiCorrectionValuesProxy) {
      equal = (((ISsiCorrectionValuesProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual bool isSupported(CorrectionValueTypeProxy correctionValueType) {
    bool ret = TorvaDorCommonPINVOKE.ISsiCorrectionValuesProxy_isSupported(swigCPtr, (int)correctionValueType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IInstrumentErrorProxy getError(CorrectionValueTypeProxy correctionValueType) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiCorrectionValuesProxy_getError(swigCPtr, (int)correctionValueType);
    // A zero pointer becomes null. Otherwise the wrapper does not own the error object, so
    // disposing it leaves the native object alive.
    IInstrumentErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISsiCorrectionValuesProxy getSsiCorrectionValues(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiCorrectionValuesProxy_getSsiCorrectionValues(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiCorrectionValuesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiCorrectionValuesProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
