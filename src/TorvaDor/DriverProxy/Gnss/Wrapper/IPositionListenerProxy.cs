namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class IPositionListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IPositionListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPositionListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPositionListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SwigDirectorDisconnect();
          NativeBridge.delete_IPositionListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void onPositionUpdate(PositioningObservationUpdateProxy positioningObservationUpdate) {
    NativeBridge.IPositionListenerProxy_onPositionUpdate(swigCPtr, PositioningObservationUpdateProxy.getCPtr(positioningObservationUpdate));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public IPositionListenerProxy() : this(NativeBridge.new_IPositionListenerProxy(), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private GCHandle swigDirectorHandle;

  private void SwigDirectorConnect() {
    swigDirectorHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    lock (swigDirectorInstances) {
      swigDirectorInstances.Add(swigCPtr.Handle, swigDirectorHandle);
    }
    NativeBridge.IPositionListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDirectorInstances) { swigDirectorInstances.Remove(swigCPtr.Handle); }
  }

  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();

  public delegate void OnPositionUpdateCallback(IntPtr cPtr, IntPtr positioningObservationUpdate);
  private static OnPositionUpdateCallback swigDelegate0 = new OnPositionUpdateCallback(SwigDirectorOnPositionUpdate);

  private static void SwigDirectorOnPositionUpdate(IntPtr cPtr, IntPtr positioningObservationUpdate) {
    GCHandle gch;
    lock (swigDirectorInstances) {
      gch = swigDirectorInstances[cPtr];
    }
    IPositionListenerProxy target = gch.Target as IPositionListenerProxy;
    if (target != null)
      target.onPositionUpdate(new PositioningObservationUpdateProxy(positioningObservationUpdate, false));
  }

}

}
