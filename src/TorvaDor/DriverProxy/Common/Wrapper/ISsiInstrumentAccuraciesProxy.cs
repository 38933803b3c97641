/*
 * Wraps a native instrument-accuracies interface. Managed code can fetch an accuracy without
 * naming a profile, list the supported accuracy profiles, ask whether a profile is supported and
 * fetch the accuracy for one profile. Calls pass the stored pointer and any profile enum, cast to
 * int, to TorvaDorCommonPINVOKE and rethrow any exception the native call left pending. Accuracy
 * objects come back as non-owning wrappers or null, while the caller owns the profile list.
 * getInstrumentAccuracies converts a generic ISsiInterfaceProxy into this type.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiInstrumentAccuraciesProxy : ISsiInterfaceProxy {
  /// <summary>
  /// Native pointer typed as this interface. The base class holds its own upcast copy.
  /// </summary>
  private HandleRef swigCPtr;

  public ISsiInstrumentAccuraciesProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiInstrumentAccuraciesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiInstrumentAccuraciesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiInstrumentAccuraciesProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiInstrumentAccuraciesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiInstrumentAccuraciesProxy) {
      // Because raw handles are compared, two disposed wrappers of this type, both with a zero
      // handle, count as equal.
      equal = (((ISsiInstrumentAccuraciesProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual IInstrumentAccuracyProxy getAccuracy() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiInstrumentAccuraciesProxy_getAccuracy(swigCPtr);
    IInstrumentAccuracyProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentAccuracyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual InstrumentAccuracyProfileVector listSupportedProfile() {
    // The vector is created with ownership set to true, so the vector, not this wrapper, is
    // responsible for the native list.
    InstrumentAccuracyProfileVector ret = new InstrumentAccuracyProfileVector(TorvaDorCommonPINVOKE.ISsiInstrumentAccuraciesProxy_listSupportedProfile(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(InstrumentAccuracyProfileProxy profile) {
    bool ret = TorvaDorCommonPINVOKE.ISsiInstrumentAccuraciesProxy_isSupported(swigCPtr, (int)profile);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IInstrumentAccuracyProxy getAccuracyFromProfile(InstrumentAccuracyProfileProxy profile) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiInstrumentAccuraciesProxy_getAccuracyFromProfile(swigCPtr, (int)profile);
    // A profile that yields a zero pointer comes back as null. Callers can check isSupported first
    // or test the result.
    IInstrumentAccuracyProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentAccuracyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISsiInstrumentAccuraciesProxy getInstrumentAccuracies(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiInstrumentAccuraciesProxy_getInstrumentAccuracies(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiInstrumentAccuraciesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiInstrumentAccuraciesProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
