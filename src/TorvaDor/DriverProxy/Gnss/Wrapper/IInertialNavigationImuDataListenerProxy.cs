/*
 * Lets managed code receive IMU data updates from native code by subclassing this listener and
 * overriding onImuDataUpdate. The public constructor creates the native listener and then
 * connects. If an override exists, a weak handle to this object goes into a static map keyed by
 * the native pointer, and a static delegate is passed to native code. When that delegate fires, it
 * looks up the instance by pointer and calls its override.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {

public partial class IInertialNavigationImuDataListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// This is a weak handle, so the map entry does not keep the listener alive; a collected listener
  /// just stops receiving calls.
  /// </summary>
  private GCHandle swigGCHandle;

  internal IInertialNavigationImuDataListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IInertialNavigationImuDataListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInertialNavigationImuDataListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Removes the map entry before destroying the native object, so a new object at the freed
  /// address cannot collide with it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Disconnect runs only on the owning path, so a non-owning wrapper never removes a map
          // entry.
          SwigDirectoryDisconnect();
          NativeBridge.IInertialNavigationImuDataListenerProxy_destroy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInertialNavigationImuDataListenerProxy) {
      equal = (((IInertialNavigationImuDataListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onImuDataUpdate(InertialNavigationImuDataUpdateProxy imuDataUpdate) {
    NativeBridge.IInertialNavigationImuDataListenerProxy_onImuDataUpdate(swigCPtr, InertialNavigationImuDataUpdateProxy.GetCPtr(imuDataUpdate));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public IInertialNavigationImuDataListenerProxy() : this(NativeBridge.new_IInertialNavigationImuDataListenerProxy(), true) {
    // The exception check comes before connecting, so a failed native construction never registers
    // this instance.
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }
  private void SwigDirectorConnect() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
     
    // Registers and connects only when a derived class overrides onImuDataUpdate; otherwise native
    // calls never route here.
    bool overridden = SwigDerivedClassHasMethod("onImuDataUpdate", swigMethodTypes0);
    if (overridden) {
      lock(swigDirectorInstances) {
        // Add throws if the pointer is already a key, so one native pointer maps to at most one
        // listener.
        swigDirectorInstances.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    NativeBridge.IInertialNavigationImuDataListenerProxy_director_connect(swigCPtr, overridden ? swigDelegateIInertialNavigationImuDataListenerProxy_0 : null);
  }

  private void SwigDirectoryDisconnect() {
    lock(swigDirectorInstances) {
      swigDirectorInstances.Remove(swigCPtr.Handle);
    }
  }

  public delegate void ImuDataUpdateNativeDelegate(IntPtr intPtr, IntPtr imuDataUpdate);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(InertialNavigationImuDataUpdateProxy) };
  /// <summary>
  /// The delegate is held in a static field so it is not collected while native code can still call
  /// it.
  /// </summary>
  private static ImuDataUpdateNativeDelegate swigDelegateIInertialNavigationImuDataListenerProxy_0 = new ImuDataUpdateNativeDelegate(SwigDirectorIInertialNavigationImuDataListenerProxy_onImuDataUpdate);

  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();
  private static void SwigDirectorIInertialNavigationImuDataListenerProxy_onImuDataUpdate(IntPtr intPtr, IntPtr imuDataUpdate) {
    GCHandle gch;
    lock(swigDirectorInstances) {
      // The indexer throws if no entry exists; entries exist only for overriding instances, which
      // is also the only case in which the delegate was handed to native code.
      gch = swigDirectorInstances[intPtr];
      IInertialNavigationImuDataListenerProxy target = gch.Target as IInertialNavigationImuDataListenerProxy;
      // The override runs while the map lock is held. The update is wrapped without ownership, so
      // disposing that wrapper leaves the native data alone.
      if (target != null)
        target.onImuDataUpdate(new InertialNavigationImuDataUpdateProxy(imuDataUpdate, false));
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Both public and non-public instance methods are searched; for an override, GetMethods
    // reports the derived class as the declaring type.
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    for (int i = 0; i < methods.Length; i++) {
      if (methods[i].Name == methodName) {
        System.Reflection.ParameterInfo[] parameters = methods[i].GetParameters();
        if (parameters != null && parameters.Length == methodTypes.Length) {
          bool parametersEqual = true;
          for (int j = 0; j < parameters.Length; j++) {
            if (parameters[j].ParameterType != methodTypes[j]) {
              parametersEqual = false;
              break;
            }
          }
          if (parametersEqual) {
            methodInfo = methods[i];
            break;
          }
        }
      }
    }
    // For example, a subclass that overrides onImuDataUpdate(InertialNavigationImuDataUpdateProxy)
    // is the declaring type, which gives true. Without an override, the declaring type is this
    // class itself, and IsSubclassOf returns false for the same type.
    if (methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IInertialNavigationImuDataListenerProxy)))
      return true;
    else
      return false;
  }

}

}
