namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class IDialInStatusListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IDialInStatusListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDialInStatusListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDialInStatusListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SwigDirectorDisconnect();
          NativeBridge.delete_IDialInStatusListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void onDialInStatusChanged(DialInStatusUpdateProxy dialInStatusUpdate) {
    NativeBridge.IDialInStatusListenerProxy_onDialInStatusChanged(swigCPtr, DialInStatusUpdateProxy.getCPtr(dialInStatusUpdate));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public IDialInStatusListenerProxy() : this(NativeBridge.new_IDialInStatusListenerProxy(), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private GCHandle swigDirectorHandle;

  private void SwigDirectorConnect() {
    swigDirectorHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    lock (swigDirectorInstances) {
      swigDirectorInstances.Add(swigCPtr.Handle, swigDirectorHandle);
    }
    NativeBridge.IDialInStatusListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDirectorInstances) { swigDirectorInstances.Remove(swigCPtr.Handle); }
  }

  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();

  public delegate void OnDialInStatusChangedCallback(IntPtr cPtr, IntPtr dialInStatusUpdate);
  private static OnDialInStatusChangedCallback swigDelegate0 = new OnDialInStatusChangedCallback(SwigDirectorOnDialInStatusChanged);

  private static void SwigDirectorOnDialInStatusChanged(IntPtr cPtr, IntPtr dialInStatusUpdate) {
    GCHandle gch;
    lock (swigDirectorInstances) {
      gch = swigDirectorInstances[cPtr];
    }
    IDialInStatusListenerProxy target = gch.Target as IDialInStatusListenerProxy;
    if (target != null)
      target.onDialInStatusChanged(new DialInStatusUpdateProxy(dialInStatusUpdate, false));
  }

}

}
