/*
 * Wraps a native epoch observation. The base class IGNSSObservationProxy receives the upcast
 * pointer, while this class keeps the original pointer for its own calls. getEpoch reads the value
 * from native code and rethrows any pending native error.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;

public class IEpochObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper gets the upcast pointer; swigCPtr keeps the original one for the calls made
  /// in this class.
  /// </summary>
  internal IEpochObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IEpochObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IEpochObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEpochObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // swigCMemOwn is inherited and is cleared before base.Dispose runs, so only this level
          // deletes the object it owns.
          NativeBridge.delete_IEpochObservationProxy(swigCPtr);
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

    if (obj == null || !(obj is IEpochObservationProxy)) {
      return false;
    }

    return this.swigCPtr.Handle.ToInt64() == ((IEpochObservationProxy)obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The result is returned only after the pending-exception check, so a native failure surfaces as
  /// an exception and not as a value.
  /// </summary>
  public virtual int getEpoch() {
    int ret = NativeBridge.IEpochObservationProxy_getEpoch(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }
}

}
