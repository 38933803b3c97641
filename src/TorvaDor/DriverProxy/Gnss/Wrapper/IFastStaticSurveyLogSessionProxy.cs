/*
 * Wraps a native fast-static survey log session built on ISurveyLogSessionProxy. startMeasurement,
 * cancelMeasurement and storeMeasurement each pass the given LogSettingsProxy's handle to native
 * code and rethrow any pending native error. Dispose releases this level's pointer first and then
 * calls base.Dispose.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;

public class IFastStaticSurveyLogSessionProxy : ISurveyLogSessionProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class holds the upcast pointer; the measurement calls below use swigCPtr.
  /// </summary>
  internal IFastStaticSurveyLogSessionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IFastStaticSurveyLogSessionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IFastStaticSurveyLogSessionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFastStaticSurveyLogSessionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared before base.Dispose, so this wrapper deletes its
        // object only once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IFastStaticSurveyLogSessionProxy(swigCPtr);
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

    if (obj == null || !(obj is IFastStaticSurveyLogSessionProxy)) {
      return false;
    }

    return this.swigCPtr.Handle.ToInt64() == ((IFastStaticSurveyLogSessionProxy)obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The settings wrapper is passed by handle only; it is not disposed here.
  /// </summary>
  public virtual void startMeasurement(LogSettingsProxy measureLogSettings) {
    NativeBridge.IFastStaticSurveyLogSessionProxy_startMeasurement(swigCPtr, LogSettingsProxy.GetHandle(measureLogSettings));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  /// <summary>
  /// Hands the settings to native code the same way as startMeasurement.
  /// </summary>
  public virtual void cancelMeasurement(LogSettingsProxy measureLogSettings) {
    NativeBridge.IFastStaticSurveyLogSessionProxy_cancelMeasurement(swigCPtr, LogSettingsProxy.GetHandle(measureLogSettings));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  /// <summary>
  /// Native errors surface here as an exception after the native call has returned.
  /// </summary>
  public virtual void storeMeasurement(LogSettingsProxy measureLogSettings) {
    NativeBridge.IFastStaticSurveyLogSessionProxy_storeMeasurement(swigCPtr, LogSettingsProxy.GetHandle(measureLogSettings));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
