/*
 * Lets managed code receive onBridgePropertyChanged callbacks from a native listener. The
 * parameterless constructor creates and owns a native listener, then records this instance in a
 * static map from native pointer to weak handle and registers a static callback. Native code calls
 * that callback with its pointer, and the callback finds the managed object and invokes its
 * onBridgePropertyChanged. Disposing an owned instance drops the map entry and then deletes the
 * native object.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public partial class IBridgePropertyChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so the map never keeps this object alive; once it is collected, callbacks for its
  /// pointer do nothing.
  /// </summary>
  private GCHandle swigWeakGCHandle;

  public IBridgePropertyChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBridgePropertyChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBridgePropertyChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Removing the map entry before the native delete stops further callbacks from resolving
          // to this managed object.
          swigGCHandleRelease();
          TorvaDorCommonPINVOKE.delete_IBridgePropertyChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBridgePropertyChangedListenerProxy)
        equal = (((IBridgePropertyChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Calls the native implementation and rethrows any exception the native side left pending.
  /// </summary>
  public virtual void onBridgePropertyChanged(BridgePropertyEventProxy bridgePropertyEvent) {
    TorvaDorCommonPINVOKE.IBridgePropertyChangedListenerProxy_onBridgePropertyChanged(swigCPtr, BridgePropertyEventProxy.getCPtr(bridgePropertyEvent));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public delegate void SwigDelegateIBridgePropertyChangedListenerProxy_0(IntPtr intPtr, IntPtr bridgePropertyEvent);
  /// <summary>
  /// Kept in a static field so the delegate handed to native code is not collected while native
  /// code can still call it.
  /// </summary>
  private static readonly SwigDelegateIBridgePropertyChangedListenerProxy_0 SwigDelegateIBridgePropertyChangedListenerProxy_0Instance = new SwigDelegateIBridgePropertyChangedListenerProxy_0(SwigDirectorConnect);
  private static readonly Type[] SwigDelegateIBridgePropertyChangedListenerProxy_0Type =
  {
    typeof(BridgePropertyEventProxy)
  };
  /// <summary>
  /// Shared by all instances and keyed by native pointer, so every read and write locks the map
  /// itself.
  /// </summary>
  private static readonly System.Collections.Generic.Dictionary<IntPtr, GCHandle> mapCPtrToICallback = new System.Collections.Generic.Dictionary<IntPtr, GCHandle> ();

  /// <summary>
  /// Instances made through the pointer constructor skip this registration and so never appear in
  /// the map.
  /// </summary>
  public IBridgePropertyChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_IBridgePropertyChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    swigDirectorConnect();
  }

  private void swigDirectorConnect() {
    GCHandle thisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    swigWeakGCHandle = thisHandle;
    // The instance is mapped and the delegate passed only when this check is true; otherwise
    // native code receives null. Add throws if the pointer is already mapped.
    bool overridden = SwigDerivedClassHasMethod("onBridgePropertyChanged", SwigDelegateIBridgePropertyChangedListenerProxy_0Type);
    if (overridden) {
      lock (mapCPtrToICallback){
        mapCPtrToICallback.Add(swigCPtr.Handle, swigWeakGCHandle);
      }
    }
    TorvaDorCommonPINVOKE.IBridgePropertyChangedListenerProxy_director_connect(swigCPtr, overridden ? SwigDelegateIBridgePropertyChangedListenerProxy_0Instance : null);
  }

  private void swigGCHandleRelease() {
    lock (mapCPtrToICallback){
      mapCPtrToICallback.Remove(swigCPtr.Handle);
    }
  }

  private static void SwigDirectorConnect(IntPtr intPtr, IntPtr bridgePropertyEvent) {
    GCHandle iCallbackHandle;
      lock (mapCPtrToICallback) {
    // The indexer throws KeyNotFoundException for a pointer that was never mapped or has been
    // removed.
    iCallbackHandle = mapCPtrToICallback[intPtr];
    IBridgePropertyChangedListenerProxy target = iCallbackHandle.Target as IBridgePropertyChangedListenerProxy;
    // The event wrapper is made non-owning, so disposing it never deletes the native event.
    if (target != null) target.onBridgePropertyChanged(new BridgePropertyEventProxy(bridgePropertyEvent, false));
      }
  }
}

}
