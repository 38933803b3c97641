/*
 * Lets managed subclasses receive tracking-state-changed callbacks from native code. The public
 * constructor creates a native listener and connects it. If the runtime type overrides
 * trackingStateChanged, a weak handle goes into a static table keyed by the native pointer, and a
 * shared delegate is handed to native code. A callback looks the instance up in that table and
 * calls its override. Dispose removes the entry before deleting the native listener, and wrappers
 * built through the internal constructor never connect.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class ITrackingStateChangedListenerProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so the registration table does not keep a listener alive by itself.
  /// </summary>
  private GCHandle handle;

  internal ITrackingStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITrackingStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITrackingStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Unregisters first, so the table no longer maps this pointer once the native listener
          // is deleted.
          SwigDirectorDisconnect();
          NativeBindings.CSharp_delete_ITrackingStateChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITrackingStateChangedListenerProxy)
      equal = (((ITrackingStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }


  public virtual void trackingStateChanged(TrackingStateChangedEventProxy arg0) {
    NativeBindings.CSharp_ITrackingStateChangedListenerProxy_trackingStateChanged(swigCPtr, TrackingStateChangedEventProxy.GetCPtr(arg0));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Native entry point: objectRef is the native listener pointer used as the table key, and the
  /// event is wrapped without ownership, so native code keeps and frees it.
  /// </summary>
  [ObjCRuntime.MonoPInvokeCallback (typeof(SwigDelegateITrackingStateChangedListenerProxy_0))]
 private static void SwigDirectorTrackingStateChanged(IntPtr objectRef, IntPtr arg0) {
    global::System.Runtime.InteropServices.GCHandle handle;
    lock (swigDirectorInstances) {
      // The indexer throws if the pointer was never registered or was already removed by Dispose.
      handle = swigDirectorInstances[objectRef];
      ITrackingStateChangedListenerProxy target = (ITrackingStateChangedListenerProxy)handle.Target;
      // Target is null once a weakly held listener has been collected, and the callback is then
      // dropped.
      if (target != null)
        target.trackingStateChanged(new TrackingStateChangedEventProxy(arg0, false));
    }
  }
  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateITrackingStateChangedListenerProxy_0(System.IntPtr intPtr, System.IntPtr arg0);

  public ITrackingStateChangedListenerProxy() : this(NativeBindings.CSharp_new_ITrackingStateChangedListenerProxy(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    handle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only subclasses that declare trackingStateChanged get a dictionary entry and the callback.
    bool overridden = SwigDerivedClassHasMethod("trackingStateChanged", swigMethodTypes0);
    if (overridden) {
      lock(swigDirectorInstances) {
        swigDirectorInstances.Add(swigCPtr.Handle, handle);
      }
    }
    NativeBindings.CSharp_ITrackingStateChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }
  private void SwigDirectorDisconnect() {
    lock(swigDirectorInstances) {
      swigDirectorInstances.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;  System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach(System.Reflection.MethodInfo mi in methodInfos) {
      if(mi.Name.Equals(methodName)) {
        System.Reflection.ParameterInfo[] parameters = mi.GetParameters();
        if(parameters != null && parameters.Length == methodTypes.Length) {
          bool paramsMatch = true;
          for(int j = 0; j < parameters.Length; j++) {
            if(parameters[j].ParameterType != methodTypes[j])
              paramsMatch = false;
          }
          if(paramsMatch) {
            methodInfo = mi;
            break;
          }
        }
      }
    }
    // Scans all instance methods for the first match on name and exact parameter types. For class
    // L overriding trackingStateChanged(TrackingStateChangedEventProxy), the match is declared by
    // L, so the result is true. For a plain instance it is declared by this class, and
    // IsSubclassOf of a type with itself is false.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(ITrackingStateChangedListenerProxy));
  }

  /// <summary>
  /// Static, so the delegate stays reachable while native code holds it; one delegate serves every
  /// listener, because the callback finds its target by pointer.
  /// </summary>
  private static SwigDelegateITrackingStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateITrackingStateChangedListenerProxy_0(SwigDirectorTrackingStateChanged);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(TrackingStateChangedEventProxy) };
  private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle> swigDirectorInstances = new global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  /// <summary>
  /// Local attribute types that tag the callback and delegate; the callback attribute only stores
  /// the type passed to it.
  /// </summary>
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute (Type t) { type = t; }
    }
    public class MonoNativeFunctionWrapperAttribute : Attribute {
      public MonoNativeFunctionWrapperAttribute () { }
    } 
  }
}

}
