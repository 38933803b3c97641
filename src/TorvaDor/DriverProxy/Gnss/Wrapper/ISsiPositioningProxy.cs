namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiPositioningProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiPositioningProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiPositioningProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiPositioningProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiPositioningProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiPositioningProxy getSsiPositioning(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiPositioningProxy_getSsiPositioning(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiPositioningProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiPositioningProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addPositionListener(IPositionListenerProxy value) {
    NativeBridge.ISsiPositioningProxy_addPositionListener(swigCPtr, IPositionListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removePositionListener(IPositionListenerProxy value) {
    NativeBridge.ISsiPositioningProxy_removePositionListener(swigCPtr, IPositionListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual PositioningParameterTypeVector listSupportedPositioningParameterTypes() {
    PositioningParameterTypeVector ret = new PositioningParameterTypeVector(NativeBridge.ISsiPositioningProxy_listSupportedPositioningParameterTypes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual IPositioningParameterProxy createPositioningParameter(PositioningParameterTypeProxy value) {
    IntPtr cPtr = NativeBridge.ISsiPositioningProxy_createPositioningParameter(swigCPtr, (int)value);
    IPositioningParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IPositioningParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startPositioning() {
    NativeBridge.ISsiPositioningProxy_startPositioning(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void stopPositioning() {
    NativeBridge.ISsiPositioningProxy_stopPositioning(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
