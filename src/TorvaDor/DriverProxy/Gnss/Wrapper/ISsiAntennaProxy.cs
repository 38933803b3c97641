namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiAntennaProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiAntennaProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiAntennaProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiAntennaProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiAntennaProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiAntennaProxy getSsiAntenna(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiAntennaProxy_getSsiAntenna(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiAntennaProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiAntennaProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setAntenna(IAntennaProxy value) {
    NativeBridge.ISsiAntennaProxy_setAntenna(swigCPtr, IAntennaProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual AntennaTypeVector listSupportedAntennaTypes() {
    AntennaTypeVector ret = new AntennaTypeVector(NativeBridge.ISsiAntennaProxy_listSupportedAntennaTypes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual IAntennaProxy getAntenna(AntennaTypeProxy value) {
    IntPtr cPtr = NativeBridge.ISsiAntennaProxy_getAntenna(swigCPtr, (int)value);
    IAntennaProxy ret = (cPtr == IntPtr.Zero) ? null : new IAntennaProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
