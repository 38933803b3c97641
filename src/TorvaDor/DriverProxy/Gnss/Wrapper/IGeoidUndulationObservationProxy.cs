/*
 * Wraps a native geoid undulation observation as a subtype of the observation proxy and exposes
 * its deviation value. Dispose clears the ownership flag and deletes the native object if it was
 * owned, then runs the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {
public class IGeoidUndulationObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base receives the upcast pointer, and this class keeps the original pointer for its own
  /// native calls.
  /// </summary>
  internal IGeoidUndulationObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IGeoidUndulationObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static HandleRef GetCPtr(IGeoidUndulationObservationProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
  ~IGeoidUndulationObservationProxy() {
    Dispose();
  }
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IGeoidUndulationObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  public override bool Equals(object obj) {
    return obj is IGeoidUndulationObservationProxy && ((IGeoidUndulationObservationProxy) obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }
  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }
  /// <summary>
  /// If the native call stored an exception, it is rethrown and the returned value is discarded.
  /// </summary>
  public virtual double getDeviation() {
    double ret = NativeBridge.IGeoidUndulationObservationProxy_getDeviation(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) {
      throw NativeBridge.PendingException.TakePendingException();
    }
    return ret;
  }
}
}
