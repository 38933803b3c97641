/*
 * Wraps a native dilution-of-precision observation that adds TDOP, GDOP, HDOP, VDOP and PDOP
 * getters to IDilutionOfPrecisionObservationProxy. Each getter passes this wrapper's own pointer
 * to NativeBridge and rethrows any pending native error before returning. Dispose releases this
 * level's pointer and then calls base.Dispose.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;

public class IExtendedDilutionOfPrecisionObservationProxy : IDilutionOfPrecisionObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer; swigCPtr keeps the original pointer, which every getter
  /// below uses.
  /// </summary>
  internal IExtendedDilutionOfPrecisionObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IExtendedDilutionOfPrecisionObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IExtendedDilutionOfPrecisionObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExtendedDilutionOfPrecisionObservationProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears the inherited swigCMemOwn before base.Dispose runs, so deletion happens at this level
  /// when the wrapper owns the object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IExtendedDilutionOfPrecisionObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(this, obj)) {
      return true;
    }

    if (obj == null || !(obj is IExtendedDilutionOfPrecisionObservationProxy)) {
      return false;
    }

    // Equality compares native addresses, so two wrappers over one observation are equal.
    return this.swigCPtr.Handle.ToInt64() == ((IExtendedDilutionOfPrecisionObservationProxy)obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Each getter follows the same pattern: a native read, then the pending-exception check, then
  /// the return.
  /// </summary>
  public virtual double getTDOP() {
    double ret = NativeBridge.IExtendedDilutionOfPrecisionObservationProxy_getTDOP(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getGDOP() {
    double ret = NativeBridge.IExtendedDilutionOfPrecisionObservationProxy_getGDOP(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getHDOP() {
    double ret = NativeBridge.IExtendedDilutionOfPrecisionObservationProxy_getHDOP(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVDOP() {
    double ret = NativeBridge.IExtendedDilutionOfPrecisionObservationProxy_getVDOP(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getPDOP() {
    double ret = NativeBridge.IExtendedDilutionOfPrecisionObservationProxy_getPDOP(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
