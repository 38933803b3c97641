namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class SatelliteMaskProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SatelliteMaskProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SatelliteMaskProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SatelliteMaskProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_SatelliteMaskProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ISatelliteMaskParameterVector getParameters() {
    IntPtr cPtr = NativeBridge.SatelliteMaskProxy_getParameters(swigCPtr);
    ISatelliteMaskParameterVector ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterVector(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addParameter(ISatelliteMaskParameterProxy value) {
    NativeBridge.SatelliteMaskProxy_addParameter(swigCPtr, ISatelliteMaskParameterProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public SatelliteMaskProxy() : this(NativeBridge.new_SatelliteMaskProxy(), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
