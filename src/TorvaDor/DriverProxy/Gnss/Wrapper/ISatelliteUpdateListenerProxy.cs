namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISatelliteUpdateListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISatelliteUpdateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISatelliteUpdateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteUpdateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SwigDirectorDisconnect();
          NativeBridge.delete_ISatelliteUpdateListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void onSatelliteUpdate(SatelliteUpdateProxy satelliteUpdate) {
    NativeBridge.ISatelliteUpdateListenerProxy_onSatelliteUpdate(swigCPtr, SatelliteUpdateProxy.getCPtr(satelliteUpdate));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public ISatelliteUpdateListenerProxy() : this(NativeBridge.new_ISatelliteUpdateListenerProxy(), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private GCHandle swigDirectorHandle;

  private void SwigDirectorConnect() {
    swigDirectorHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    lock (swigDirectorInstances) {
      swigDirectorInstances.Add(swigCPtr.Handle, swigDirectorHandle);
    }
    NativeBridge.ISatelliteUpdateListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDirectorInstances) { swigDirectorInstances.Remove(swigCPtr.Handle); }
  }

  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();

  public delegate void OnSatelliteUpdateCallback(IntPtr cPtr, IntPtr satelliteUpdate);
  private static OnSatelliteUpdateCallback swigDelegate0 = new OnSatelliteUpdateCallback(SwigDirectorOnSatelliteUpdate);

  private static void SwigDirectorOnSatelliteUpdate(IntPtr cPtr, IntPtr satelliteUpdate) {
    GCHandle gch;
    lock (swigDirectorInstances) {
      gch = swigDirectorInstances[cPtr];
    }
    ISatelliteUpdateListenerProxy target = gch.Target as ISatelliteUpdateListenerProxy;
    if (target != null)
      target.onSatelliteUpdate(new SatelliteUpdateProxy(satelliteUpdate, false));
  }

}

}
