using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The accuracy of a total station.
/// </summary>
public class IInstrumentAccuracyTotalStationProxy : IInstrumentAccuracyProxy {
  private HandleRef swigCPtr;

  public IInstrumentAccuracyTotalStationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IInstrumentAccuracyTotalStationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IInstrumentAccuracyTotalStationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInstrumentAccuracyTotalStationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IInstrumentAccuracyTotalStationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static IInstrumentAccuracyTotalStationProxy getInstrumentAccuracyTotalStation(IInstrumentAccuracyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IInstrumentAccuracyTotalStationProxy_getInstrumentAccuracyTotalStation(IInstrumentAccuracyProxy.getCPtr(iObj));
    IInstrumentAccuracyTotalStationProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentAccuracyTotalStationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getHorizontalAngleAccuracy() {
    double ret = TorvaDorCommonPINVOKE.IInstrumentAccuracyTotalStationProxy_getHorizontalAngleAccuracy(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getVerticalAngleAccuracy() {
    double ret = TorvaDorCommonPINVOKE.IInstrumentAccuracyTotalStationProxy_getVerticalAngleAccuracy(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getEDMAccuracyAdditionConstant() {
    double ret = TorvaDorCommonPINVOKE.IInstrumentAccuracyTotalStationProxy_getEDMAccuracyAdditionConstant(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getEDMAccuracyScaleFactor() {
    double ret = TorvaDorCommonPINVOKE.IInstrumentAccuracyTotalStationProxy_getEDMAccuracyScaleFactor(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
