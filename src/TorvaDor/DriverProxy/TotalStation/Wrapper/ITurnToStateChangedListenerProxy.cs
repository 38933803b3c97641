/*
 * Wraps a native turn-to-state listener so that managed code can call it and can also receive its
 * callbacks by subclassing. The public constructor creates a native object that this wrapper owns,
 * then connects the callback path. If the runtime type declares its own
 * turnToStateChanged(TurnToStateChangedEventProxy), the native pointer is mapped to a weak
 * GCHandle in a static dictionary and a static delegate is handed to native code.
 * SwigDirectorturnToStateChanged uses that map to route each native call to the managed override.
 * Dispose removes the mapping before deleting an owned native object, and every native call turns
 * a pending native error into a thrown exception.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using CalibrationBridge;

public class ITurnToStateChangedListenerProxy : IDisposable {
  /// <summary>
  /// Native pointer. It is reset to zero on Dispose, so any later Dispose skips all native work.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. It is cleared before deletion, so
  /// Dispose and the finalizer together delete at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle, so the dictionary entry does not keep the wrapper alive. A collected wrapper
  /// shows up as a null Target in the callback.
  /// </summary>
  private GCHandle swigGCHandle;

  internal ITurnToStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITurnToStateChangedListenerProxy obj) {
    // Maps a null wrapper to a zero pointer so it can still be passed to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owned pointer is unregistered and deleted. A borrowed pointer is just forgotten.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Removes the dictionary entry first, so the map never holds a pointer whose native
          // object has already been deleted.
          SwigDierctorDisconnectCSharp();
          NativeBindings.delete_ITurnToStateChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITurnToStateChangedListenerProxy)
      equal = ((ITurnToStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
    // Derived from the same address as Equals, so equal wrappers hash alike.
    return (int)swigCPtr.Handle.ToInt64();
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateITurnToStateChangedListenerProxy_0))]
  private static void SwigDirectorturnToStateChanged(IntPtr intPtr, IntPtr turnToStateChangedEvent) {
    lock (swigDirectorInstances) {
      GCHandle gch = swigDirectorInstances[intPtr];
      ITurnToStateChangedListenerProxy target = (ITurnToStateChangedListenerProxy)gch.Target;
      // A null target means the weakly held wrapper was collected, and the call is dropped.
      if (target != null)
        target.turnToStateChanged(new TurnToStateChangedEventProxy(turnToStateChangedEvent, false));
    }
  }

  /// <summary>
  /// Kept in a static field so the delegate handed to native code stays reachable.
  /// </summary>
  private static SwigDelegateITurnToStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateITurnToStateChangedListenerProxy_0(SwigDirectorturnToStateChanged);
  /// <summary>
  /// The exact parameter list an override must have to count as a callback handler.
  /// </summary>
  private static Type[] swigMethodTypesCSharp = new Type[] { typeof(TurnToStateChangedEventProxy) };
  /// <summary>
  /// Shared by all instances and guarded by its own lock, keyed by native pointer.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();

  private void SwigDierctorInitializeCSharp() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Registers and connects the callback only when a subclass declares the method; otherwise
    // native callbacks are not routed back to managed code.
    bool overridden = SwigDerivedClassHasMethod("turnToStateChanged", swigMethodTypesCSharp);
    if (overridden)
      lock (swigDirectorInstances)
        swigDirectorInstances.Add(swigCPtr.Handle, swigGCHandle);
    // Passes null when there is no override, so native code gets no managed callback.
    NativeBindings.ITurnToStateChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDierctorDisconnectCSharp() {
    lock (swigDirectorInstances) {
      swigDirectorInstances.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Lists the methods of the runtime type. An override takes the place of the base virtual
    // method here, so its DeclaringType is the subclass.
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName) continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length) continue;
      bool matches = true;
      for (int i = 0; i < parameters.Length; i++) {
        // Requires exact type equality, so a parameter of a base or derived type does not match.
        if (parameters[i].ParameterType != methodTypes[i]) {
          matches = false;
          break;
        }
      }
      if (matches) {
        methodInfo = candidate;
        break;
      }
    }
    // Requires the match to be declared on a subclass, so the base method or an unrelated method
    // with the same name and parameters does not count.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITurnToStateChangedListenerProxy));
  }

  /// <summary>
  /// Attribute types applied to the callback and to the delegate type below. They carry only the
  /// type given to the constructor.
  /// </summary>
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : System.Attribute
    {
        private Type type;
        public MonoPInvokeCallbackAttribute (Type t)
        {
            type = t;
        }
    }
    public class MonoNativeFunctionWrapperAttribute : System.Attribute
    {}
  }

  /// <summary>
  /// Callback signature used by native code: the listener pointer and the event pointer.
  /// </summary>
  [ITurnToStateChangedListenerProxy.ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate void SwigDelegateITurnToStateChangedListenerProxy_0(IntPtr intPtr, IntPtr turnToStateChangedEvent);

  /// <summary>
  /// Forwards the call to the native method. When a subclass overrides this method, native
  /// callbacks arrive at the override instead.
  /// </summary>
  public virtual void turnToStateChanged(TurnToStateChangedEventProxy turnToStateChangedEvent) {
    NativeBindings.ITurnToStateChangedListenerProxy_turnToStateChanged(swigCPtr, TurnToStateChangedEventProxy.GetCPtr(turnToStateChangedEvent));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public ITurnToStateChangedListenerProxy() : this(NativeBindings.new_ITurnToStateChangedListenerProxy(), true) {
    // Checked before the director is set up, so a failed native construction throws before any
    // registration takes place.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    SwigDierctorInitializeCSharp();
  }

}

}
