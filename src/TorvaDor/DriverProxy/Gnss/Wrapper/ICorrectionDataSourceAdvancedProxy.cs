namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ICorrectionDataSourceAdvancedProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICorrectionDataSourceAdvancedProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICorrectionDataSourceAdvancedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceAdvancedProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ICorrectionDataSourceAdvancedProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual CorrectionDataFormatVector listSupportedCorrectionDataFormats() {
    CorrectionDataFormatVector ret = new CorrectionDataFormatVector(NativeBridge.ICorrectionDataSourceAdvancedProxy_listSupportedCorrectionDataFormats(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setDataFormat(CorrectionDataFormatProxy value) {
    NativeBridge.ICorrectionDataSourceAdvancedProxy_setDataFormat(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual CorrectionDataFormatProxy getDataFormat() {
    CorrectionDataFormatProxy ret = (CorrectionDataFormatProxy)NativeBridge.ICorrectionDataSourceAdvancedProxy_getDataFormat(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
