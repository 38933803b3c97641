namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class IRTKFeatureProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IRTKFeatureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IRTKFeatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRTKFeatureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IRTKFeatureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IRTKFeatureUserIdentificationProxy getRTKFeatureUserIdentification(IRTKFeatureProxy iObj) {
    IntPtr cPtr = NativeBridge.IRTKFeatureProxy_getRTKFeatureUserIdentification(IRTKFeatureProxy.getCPtr(iObj));
    IRTKFeatureUserIdentificationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTKFeatureUserIdentificationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static IRTKFeaturePPPProxy getRTKFeaturePPP(IRTKFeatureProxy iObj) {
    IntPtr cPtr = NativeBridge.IRTKFeatureProxy_getRTKFeaturePPP(IRTKFeatureProxy.getCPtr(iObj));
    IRTKFeaturePPPProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTKFeaturePPPProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
