namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISatelliteMaskParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISatelliteMaskParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISatelliteMaskParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteMaskParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISatelliteMaskParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISatelliteMaskParameterMinElevationProxy getSatelliteMaskParameterMinElevation(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterMinElevation(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterMinElevationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterMinElevationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatelliteMaskParameterTrackSBASProxy getSatelliteMaskParameterTrackSBAS(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackSBAS(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterTrackSBASProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackSBASProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatelliteMaskParameterTrackBeiDouProxy getSatelliteMaskParameterTrackBeiDou(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackBeiDou(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterTrackBeiDouProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackBeiDouProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatelliteMaskParameterTrackGalileoProxy getSatelliteMaskParameterTrackGalileo(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGalileo(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterTrackGalileoProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackGalileoProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatelliteMaskParameterTrackL5Proxy getSatelliteMaskParameterTrackL5(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackL5(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterTrackL5Proxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackL5Proxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatelliteMaskParameterTrackIRNSSProxy getSatelliteMaskParameterTrackIRNSS(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackIRNSS(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterTrackIRNSSProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackIRNSSProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatelliteMaskParameterTrackGPSProxy getSatelliteMaskParameterTrackGPS(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGPS(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterTrackGPSProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackGPSProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatelliteMaskParameterTrackGLONASSProxy getSatelliteMaskParameterTrackGLONASS(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGLONASS(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterTrackGLONASSProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackGLONASSProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatelliteMaskParameterTrackQZSSProxy getSatelliteMaskParameterTrackQZSS(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackQZSS(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterTrackQZSSProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackQZSSProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatelliteMaskParameterTrackL2CProxy getSatelliteMaskParameterTrackL2C(ISatelliteMaskParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackL2C(ISatelliteMaskParameterProxy.getCPtr(iObj));
    ISatelliteMaskParameterTrackL2CProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterTrackL2CProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual SatelliteMaskParameterTypeProxy getType() {
    SatelliteMaskParameterTypeProxy ret = (SatelliteMaskParameterTypeProxy)NativeBridge.ISatelliteMaskParameterProxy_getType(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
