/*
 * Wraps a native NMEA output settings object so its device port and ten separate output rates can
 * be read and changed. Every accessor passes the held native address to a NativeBridge function
 * and converts between the managed enum and an int. It then rethrows any exception the native side
 * left pending. Ownership is fixed at construction: Dispose deletes the native object only when
 * this wrapper owns it. A derived wrapper shares the ownership flag through the protected field.
 */
using System;
using System.Runtime.InteropServices;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {

public class INmeaOutputSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This field is protected so a derived wrapper's Dispose can clear it before the base Dispose
  /// runs, which keeps the native object from being deleted twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal INmeaOutputSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(INmeaOutputSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INmeaOutputSettingsProxy() {
    // Runs only if Dispose was never called, since Dispose suppresses finalization.
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls on one wrapper, so the zero check and the reset
    // take effect once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_INmeaOutputSettingsProxy(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls do nothing. Two disposed wrappers then
        // compare equal, since Equals compares addresses.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj is INmeaOutputSettingsProxy) {
      IntPtr p0 = ((INmeaOutputSettingsProxy)obj).swigCPtr.Handle;
      // Matching is by native address, so two wrappers created separately around the same native
      // object are equal.
      return p0.ToInt64() == swigCPtr.Handle.ToInt64();
    }

    return false;
  }

  public override int GetHashCode() {
    // On 64-bit processes the cast keeps only the low 32 bits, so different addresses can share a
    // hash code; equal wrappers still hash alike.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual NmeaDevicePortProxy getDevicePort() {
    // For a derived wrapper this handle holds the upcast address its constructor passed in, so the
    // call reaches the settings part of the same native object.
    int ret = NativeBridge.INmeaOutputSettingsProxy_getDevicePort(swigCPtr);
    // The pending check comes before the cast, so when the native side reports an error no value
    // is returned.
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    // An enum cast does not validate, so an int with no named NmeaDevicePortProxy member still
    // converts without error.
    return (NmeaDevicePortProxy)ret;
  }

  public virtual void setDevicePort(NmeaDevicePortProxy port) {
    // The enum is sent as its underlying int value, and the native side receives that number.
    NativeBridge.INmeaOutputSettingsProxy_setDevicePort(swigCPtr, (int)port);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGGAOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getGGAOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGGAOutputRate(OutputRateProxy rate) {
    // Every setter follows the same order: native call first, then the pending-exception check. An
    // error from the native side therefore surfaces here as a managed exception.
    NativeBridge.INmeaOutputSettingsProxy_setGGAOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGSTOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getGSTOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    // As with the port, an int that matches no OutputRateProxy member is returned as an unnamed
    // enum value rather than rejected.
    return (OutputRateProxy)ret;
  }

  public virtual void setGSTOutputRate(OutputRateProxy rate) {
    NativeBridge.INmeaOutputSettingsProxy_setGSTOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGSVOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getGSVOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGSVOutputRate(OutputRateProxy rate) {
    NativeBridge.INmeaOutputSettingsProxy_setGSVOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getRMCOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getRMCOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setRMCOutputRate(OutputRateProxy rate) {
    NativeBridge.INmeaOutputSettingsProxy_setRMCOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGGKOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getGGKOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGGKOutputRate(OutputRateProxy rate) {
    NativeBridge.INmeaOutputSettingsProxy_setGGKOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getVTGOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getVTGOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setVTGOutputRate(OutputRateProxy rate) {
    NativeBridge.INmeaOutputSettingsProxy_setVTGOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getZDAOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getZDAOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setZDAOutputRate(OutputRateProxy rate) {
    NativeBridge.INmeaOutputSettingsProxy_setZDAOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGLLOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getGLLOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGLLOutputRate(OutputRateProxy rate) {
    NativeBridge.INmeaOutputSettingsProxy_setGLLOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGNSOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getGNSOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGNSOutputRate(OutputRateProxy rate) {
    NativeBridge.INmeaOutputSettingsProxy_setGNSOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGSAOutputRate() {
    int ret = NativeBridge.INmeaOutputSettingsProxy_getGSAOutputRate(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGSAOutputRate(OutputRateProxy rate) {
    // After Dispose, swigCPtr is zero, so any accessor called later passes a zero handle to the
    // native function.
    NativeBridge.INmeaOutputSettingsProxy_setGSAOutputRate(swigCPtr, (int)rate);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
