namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ITiltValuesListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ITiltValuesListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITiltValuesListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltValuesListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SwigDirectorDisconnect();
          NativeBridge.delete_ITiltValuesListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void onTiltValuesUpdate(TiltValuesUpdateProxy tiltValueUpdate) {
    NativeBridge.ITiltValuesListenerProxy_onTiltValuesUpdate(swigCPtr, TiltValuesUpdateProxy.getCPtr(tiltValueUpdate));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public ITiltValuesListenerProxy() : this(NativeBridge.new_ITiltValuesListenerProxy(), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private GCHandle swigDirectorHandle;

  private void SwigDirectorConnect() {
    swigDirectorHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    lock (swigDirectorInstances) {
      swigDirectorInstances.Add(swigCPtr.Handle, swigDirectorHandle);
    }
    NativeBridge.ITiltValuesListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDirectorInstances) { swigDirectorInstances.Remove(swigCPtr.Handle); }
  }

  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();

  public delegate void OnTiltValuesUpdateCallback(IntPtr cPtr, IntPtr tiltValueUpdate);
  private static OnTiltValuesUpdateCallback swigDelegate0 = new OnTiltValuesUpdateCallback(SwigDirectorOnTiltValuesUpdate);

  private static void SwigDirectorOnTiltValuesUpdate(IntPtr cPtr, IntPtr tiltValueUpdate) {
    GCHandle gch;
    lock (swigDirectorInstances) {
      gch = swigDirectorInstances[cPtr];
    }
    ITiltValuesListenerProxy target = gch.Target as ITiltValuesListenerProxy;
    if (target != null)
      target.onTiltValuesUpdate(new TiltValuesUpdateProxy(tiltValueUpdate, false));
  }

}

}
