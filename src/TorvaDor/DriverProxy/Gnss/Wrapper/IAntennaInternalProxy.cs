namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;

public class IAntennaInternalProxy : IAntennaProxy {
  private HandleRef swigCPtr;

  internal IAntennaInternalProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IAntennaInternalProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAntennaInternalProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAntennaInternalProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IAntennaInternalProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static IAntennaInternalProxy getAntennaInternal(IAntennaProxy iObj) {
    IntPtr cPtr = NativeBridge.IAntennaInternalProxy_getAntennaInternal(IAntennaProxy.getCPtr(iObj));
    IAntennaInternalProxy ret = (cPtr == IntPtr.Zero) ? null : new IAntennaInternalProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
