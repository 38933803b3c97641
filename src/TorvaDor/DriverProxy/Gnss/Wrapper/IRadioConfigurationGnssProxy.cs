namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class IRadioConfigurationGnssProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IRadioConfigurationGnssProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IRadioConfigurationGnssProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationGnssProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IRadioConfigurationGnssProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void setSpeed(int value) {
    NativeBridge.IRadioConfigurationGnssProxy_setSpeed(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setOutputPower(double value) {
    NativeBridge.IRadioConfigurationGnssProxy_setOutputPower(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setSensitivity(int value) {
    NativeBridge.IRadioConfigurationGnssProxy_setSensitivity(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setScramblerOn(bool value) {
    NativeBridge.IRadioConfigurationGnssProxy_setScramblerOn(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setErrorCorrectionOn(bool value) {
    NativeBridge.IRadioConfigurationGnssProxy_setErrorCorrectionOn(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual RadioProtocolTypeProxy getType() {
    RadioProtocolTypeProxy ret = (RadioProtocolTypeProxy)NativeBridge.IRadioConfigurationGnssProxy_getType(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual IntVector listSupportedSpeedRates() {
    IntVector ret = new IntVector(NativeBridge.IRadioConfigurationGnssProxy_listSupportedSpeedRates(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual DoubleVector listSupportedOutputPowers() {
    DoubleVector ret = new DoubleVector(NativeBridge.IRadioConfigurationGnssProxy_listSupportedOutputPowers(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getSpeed() {
    int ret = NativeBridge.IRadioConfigurationGnssProxy_getSpeed(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getOutputPower() {
    double ret = NativeBridge.IRadioConfigurationGnssProxy_getOutputPower(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual IntVector listSupportedSensitivityModes() {
    IntVector ret = new IntVector(NativeBridge.IRadioConfigurationGnssProxy_listSupportedSensitivityModes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getSensitivity() {
    int ret = NativeBridge.IRadioConfigurationGnssProxy_getSensitivity(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isScramblerOn() {
    bool ret = NativeBridge.IRadioConfigurationGnssProxy_isScramblerOn(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isErrorCorrectionOn() {
    bool ret = NativeBridge.IRadioConfigurationGnssProxy_isErrorCorrectionOn(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
