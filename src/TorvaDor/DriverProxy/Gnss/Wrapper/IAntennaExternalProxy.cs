namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;

public class IAntennaExternalProxy : IAntennaProxy {
  private HandleRef swigCPtr;

  internal IAntennaExternalProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IAntennaExternalProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAntennaExternalProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAntennaExternalProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IAntennaExternalProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static IAntennaExternalProxy getAntennaExternal(IAntennaProxy iObj) {
    IntPtr cPtr = NativeBridge.IAntennaExternalProxy_getAntennaExternal(IAntennaProxy.getCPtr(iObj));
    IAntennaExternalProxy ret = (cPtr == IntPtr.Zero) ? null : new IAntennaExternalProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setID(int value) {
    NativeBridge.IAntennaExternalProxy_setID(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void setSerialNumber(string value) {
    NativeBridge.IAntennaExternalProxy_setSerialNumber(swigCPtr, value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
