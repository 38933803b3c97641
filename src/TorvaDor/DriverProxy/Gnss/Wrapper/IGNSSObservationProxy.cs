namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class IGNSSObservationProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IGNSSObservationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGNSSObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGNSSObservationProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IGNSSObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ICoordinateObservationProxy getCoordinateObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getCoordinateObservation(IGNSSObservationProxy.getCPtr(iObj));
    ICoordinateObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ICoordinateObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IGPSTimeObservationProxy getGPSTimeObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getGPSTimeObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGPSTimeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGPSTimeObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISolutionTypeObservationProxy getSolutionTypeObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getSolutionTypeObservation(IGNSSObservationProxy.getCPtr(iObj));
    ISolutionTypeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISolutionTypeObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IPrecisionObservationProxy getPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    IPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrecisionObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ICorrectionAgeObservationProxy getCorrectionAgeObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getCorrectionAgeObservation(IGNSSObservationProxy.getCPtr(iObj));
    ICorrectionAgeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionAgeObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IDilutionOfPrecisionObservationProxy getDilutionOfPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getDilutionOfPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    IDilutionOfPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IDilutionOfPrecisionObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IEpochObservationProxy getEpochObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getEpochObservation(IGNSSObservationProxy.getCPtr(iObj));
    IEpochObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IEpochObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IExtendedDilutionOfPrecisionObservationProxy getExtendedDilutionOfPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getExtendedDilutionOfPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    IExtendedDilutionOfPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IExtendedDilutionOfPrecisionObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IReferenceSystemObservationProxy getReferenceSystemObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getReferenceSystemObservation(IGNSSObservationProxy.getCPtr(iObj));
    IReferenceSystemObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IReferenceSystemObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IRMSObservationProxy getRMSObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getRMSObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRMSObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRMSObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IRatioAtInitializationObservationProxy getRatioAtInitializationObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getRatioAtInitializationObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRatioAtInitializationObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRatioAtInitializationObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IRTKStatusObservationProxy getRTKStatusObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getRTKStatusObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRTKStatusObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTKStatusObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IRTKProgressObservationProxy getRTKProgressObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getRTKProgressObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRTKProgressObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTKProgressObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ISatellitesObservationProxy getSatellitesObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getSatellitesObservation(IGNSSObservationProxy.getCPtr(iObj));
    ISatellitesObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatellitesObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IGroundCoordinateObservationProxy getGroundCoordinateObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getGroundCoordinateObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGroundCoordinateObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGroundCoordinateObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IGroundPrecisionObservationProxy getGroundPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getGroundPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGroundPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGroundPrecisionObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IIMUAlignmentStatusObservationProxy getIMUAlignmentStatusObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getIMUAlignmentStatusObservation(IGNSSObservationProxy.getCPtr(iObj));
    IIMUAlignmentStatusObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IIMUAlignmentStatusObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IGNSSTiltObservationProxy getGNSSTiltObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getGNSSTiltObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGNSSTiltObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGNSSTiltObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ITiltPrecisionObservationProxy getTiltPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getTiltPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    ITiltPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltPrecisionObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IMagneticDisturbanceObservationProxy getMagneticDisturbanceObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getMagneticDisturbanceObservation(IGNSSObservationProxy.getCPtr(iObj));
    IMagneticDisturbanceObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IMagneticDisturbanceObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IVelocityObservationProxy getVelocityObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getVelocityObservation(IGNSSObservationProxy.getCPtr(iObj));
    IVelocityObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IVelocityObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IVCVObservationProxy getVCVObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getVCVObservation(IGNSSObservationProxy.getCPtr(iObj));
    IVCVObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IVCVObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IPositionSigmaObservationProxy getPositionSigmaObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getPositionSigmaObservation(IGNSSObservationProxy.getCPtr(iObj));
    IPositionSigmaObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IPositionSigmaObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IRTXPositionTypeObservationProxy getRTXPositionTypeObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getRTXPositionTypeObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRTXPositionTypeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTXPositionTypeObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IRTXVelocityObservationProxy getRTXVelocityObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getRTXVelocityObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRTXVelocityObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTXVelocityObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IGeoidUndulationObservationProxy getGeoidUndulationObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getGeoidUndulationObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGeoidUndulationObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGeoidUndulationObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IMotionStateObservationProxy getMotionStateObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeBridge.IGNSSObservationProxy_getMotionStateObservation(IGNSSObservationProxy.getCPtr(iObj));
    IMotionStateObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IMotionStateObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual GNSSObservationTypeProxy getObservationType() {
    GNSSObservationTypeProxy ret = (GNSSObservationTypeProxy)NativeBridge.IGNSSObservationProxy_getObservationType(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
