/*
 * Wraps a native object behind a raw pointer and exposes one lookup, its instrument EDM range, as
 * a managed proxy. The constructor hands the upcast pointer to ISsiInterfaceProxy and keeps the
 * raw one here, so each layer holds its own handle. Dispose clears the shared swigCMemOwn flag
 * before the native delete. As a result, the later base.Dispose only drops its handle and does not
 * delete again.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiInstrumentEdmRangeProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is stored by the base as swigCMemOwn; when true, Dispose or the finalizer deletes
  /// the native object once.
  /// </summary>
  public ISsiInstrumentEdmRangeProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiInstrumentEdmRangeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiInstrumentEdmRangeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiInstrumentEdmRangeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiInstrumentEdmRangeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiInstrumentEdmRangeProxy)
      equal = (swigCPtr.Handle.ToInt64() == ((ISsiInstrumentEdmRangeProxy)obj).swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Returns null for a zero pointer; otherwise a non-owning wrapper, so disposing it never deletes
  /// the native range.
  /// </summary>
  public virtual IInstrumentEdmRangeProxy getInstrumentEdmRange() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiInstrumentEdmRangeProxy_getInstrumentEdmRange__SWIG_0(swigCPtr);
    IInstrumentEdmRangeProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentEdmRangeProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null iObj is passed as a zero handle; a zero result becomes null, anything else a non-owning
  /// ISsiInstrumentEdmRangeProxy.
  /// </summary>
  public static ISsiInstrumentEdmRangeProxy getInstrumentEdmRange(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiInstrumentEdmRangeProxy_getInstrumentEdmRange__SWIG_1(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiInstrumentEdmRangeProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiInstrumentEdmRangeProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
