namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ICorrectionDataSourceRTXViaIpSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICorrectionDataSourceRTXViaIpSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICorrectionDataSourceRTXViaIpSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceRTXViaIpSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ICorrectionDataSourceRTXViaIpSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual RTXDataStreamVector listSupportedRTXDataStreams() {
    RTXDataStreamVector ret = new RTXDataStreamVector(NativeBridge.ICorrectionDataSourceRTXViaIpSettingsProxy_listSupportedRTXDataStreams(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual RTXDataStreamProxy getStream() {
    RTXDataStreamProxy ret = (RTXDataStreamProxy)NativeBridge.ICorrectionDataSourceRTXViaIpSettingsProxy_getStream(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setStream(RTXDataStreamProxy value) {
    NativeBridge.ICorrectionDataSourceRTXViaIpSettingsProxy_setStream(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
