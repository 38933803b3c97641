namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ILogInfoListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILogInfoListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILogInfoListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogInfoListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          SwigDirectorDisconnect();
          NativeBridge.delete_ILogInfoListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void onLogInfoUpdate(LogInfoUpdateProxy logInfoUpdate) {
    NativeBridge.ILogInfoListenerProxy_onLogInfoUpdate(swigCPtr, LogInfoUpdateProxy.getCPtr(logInfoUpdate));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public ILogInfoListenerProxy() : this(NativeBridge.new_ILogInfoListenerProxy(), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private GCHandle swigDirectorHandle;

  private void SwigDirectorConnect() {
    swigDirectorHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    lock (swigDirectorInstances) {
      swigDirectorInstances.Add(swigCPtr.Handle, swigDirectorHandle);
    }
    NativeBridge.ILogInfoListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDirectorInstances) { swigDirectorInstances.Remove(swigCPtr.Handle); }
  }

  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();

  public delegate void OnLogInfoUpdateCallback(IntPtr cPtr, IntPtr logInfoUpdate);
  private static OnLogInfoUpdateCallback swigDelegate0 = new OnLogInfoUpdateCallback(SwigDirectorOnLogInfoUpdate);

  private static void SwigDirectorOnLogInfoUpdate(IntPtr cPtr, IntPtr logInfoUpdate) {
    GCHandle gch;
    lock (swigDirectorInstances) {
      gch = swigDirectorInstances[cPtr];
    }
    ILogInfoListenerProxy target = gch.Target as ILogInfoListenerProxy;
    if (target != null)
      target.onLogInfoUpdate(new LogInfoUpdateProxy(logInfoUpdate, false));
  }

}

}
