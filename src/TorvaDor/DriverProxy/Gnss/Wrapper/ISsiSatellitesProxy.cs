namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiSatellitesProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiSatellitesProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiSatellitesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiSatellitesProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiSatellitesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiSatellitesProxy getSsiSatellites(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiSatellitesProxy_getSsiSatellites(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiSatellitesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiSatellitesProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual SatelliteMaskProxy getSatelliteMask() {
    IntPtr cPtr = NativeBridge.ISsiSatellitesProxy_getSatelliteMask(swigCPtr);
    SatelliteMaskProxy ret = (cPtr == IntPtr.Zero) ? null : new SatelliteMaskProxy(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setSatelliteMask(SatelliteMaskProxy satelliteMaskProxy) {
    NativeBridge.ISsiSatellitesProxy_setSatelliteMask(swigCPtr, SatelliteMaskProxy.getCPtr(satelliteMaskProxy));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void startSatelliteStreaming() {
    NativeBridge.ISsiSatellitesProxy_startSatelliteStreaming(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void stopSatelliteStreaming() {
    NativeBridge.ISsiSatellitesProxy_stopSatelliteStreaming(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setSatelliteEnabled(ISatelliteProxy arg0, bool enabled) {
    NativeBridge.ISsiSatellitesProxy_setSatelliteEnabled(swigCPtr, ISatelliteProxy.getCPtr(arg0), enabled);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual SatelliteTypeVector listSupportedSatelliteTypes() {
    SatelliteTypeVector ret = new SatelliteTypeVector(NativeBridge.ISsiSatellitesProxy_listSupportedSatelliteTypes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void resetSatelliteTracking() {
    NativeBridge.ISsiSatellitesProxy_resetSatelliteTracking(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void addSatelliteUpdateListener(ISatelliteUpdateListenerProxy value) {
    NativeBridge.ISsiSatellitesProxy_addSatelliteUpdateListener(swigCPtr, ISatelliteUpdateListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeSatelliteUpdateListener(ISatelliteUpdateListenerProxy value) {
    NativeBridge.ISsiSatellitesProxy_removeSatelliteUpdateListener(swigCPtr, ISatelliteUpdateListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual SatelliteMaskParameterTypeVector listSupportedSatelliteMaskParameterTypes() {
    SatelliteMaskParameterTypeVector ret = new SatelliteMaskParameterTypeVector(NativeBridge.ISsiSatellitesProxy_listSupportedSatelliteMaskParameterTypes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ISatelliteMaskParameterProxy createSatelliteMaskParameter(SatelliteMaskParameterTypeProxy value) {
    IntPtr cPtr = NativeBridge.ISsiSatellitesProxy_createSatelliteMaskParameter(swigCPtr, (int)value);
    ISatelliteMaskParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
