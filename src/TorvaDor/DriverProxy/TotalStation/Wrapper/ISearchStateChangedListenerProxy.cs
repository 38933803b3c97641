/*
 * Bridges a native search-state listener to managed code so that a subclass can handle
 * state-change callbacks from native code. Creating an instance through the public constructor
 * allocates and owns the native object and then connects it. Connecting looks for a
 * searchStateChanged override by reflection; if one exists, a weak handle is stored in a static
 * map under the native pointer, and a static callback is registered with native code. The callback
 * looks up the listener by that pointer and calls its override with a non-owning event wrapper.
 * Disposal first drops the map entry and then deletes the native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

using System.Collections.Generic;
using System.Reflection;

public class ISearchStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// A weak handle, so being registered in the map does not keep a listener from being collected.
  /// </summary>
  private GCHandle swigGCHandle;

  internal ISearchStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ISearchStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // The map holds entries only for owned instances created through the public constructor,
          // since the internal constructor never connects.
          SwigRelease();
          NativeBindings.CSharp_delete_ISearchStateChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchStateChangedListenerProxy)
      equal = (((ISearchStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void searchStateChanged(SearchStateChangedEventProxy arg0) {
    NativeBindings.CSharp_ISearchStateChangedListenerProxy_searchStateChanged(swigCPtr, SearchStateChangedEventProxy.GetCPtr(arg0));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// A native failure is rethrown here before SwigDirectorConnect runs, so nothing is registered
  /// for a half-built listener.
  /// </summary>
  public ISearchStateChangedListenerProxy() : this(NativeBindings.CSharp_new_ISearchStateChangedListenerProxy(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Searches public and non-public instance methods of the runtime type for an exact name and
  /// parameter-type match. For example, a subclass overriding
  /// searchStateChanged(SearchStateChangedEventProxy) yields a method declared on the subclass, so
  /// the result is true; a direct instance finds only this class's own method and yields false.
  /// </summary>
  private bool SwigMethodExists(string methodName, Type[] parameterTypes) {
    MethodInfo m = null;
    MethodInfo[] methods = GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
    foreach (MethodInfo method in methods) {
      if (method.Name == methodName) {
        ParameterInfo[] pinfos = method.GetParameters();
        if (pinfos != null && pinfos.Length == parameterTypes.Length) {
          bool match = true;
          for (int i = 0; i < pinfos.Length; ++i) {
            if (pinfos[i].ParameterType != parameterTypes[i]) {
              match = false;
              break;
            }
          }
          if (match) {
            m = method;
            break;
          }
        }
      }
    }
    // True only if a method with this exact name and parameter types is found on the runtime type
    // and is declared in a subclass.
    return m != null && m.DeclaringType.IsSubclassOf(typeof(ISearchStateChangedListenerProxy));
  }

  /// <summary>
  /// The static field holds the delegate for the life of the type, so the function pointer native
  /// code received remains valid.
  /// </summary>
  private static ISearchStateChangedListenerProxy.StateChangedDelegate SwigDispatchsearchStateChanged = new ISearchStateChangedListenerProxy.StateChangedDelegate(SwigDirectorsearchStateChanged);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(SearchStateChangedEventProxy) };

  /// <summary>
  /// One map for all instances, keyed by native pointer; every access locks on the map itself.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigCachedManaged = new Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// Entered from native code with the listener pointer and the event pointer. The event is wrapped
  /// with ownership false so disposing the wrapper leaves the native event alone; the map lock
  /// remains held during the override call.
  /// </summary>
  [ObjCRuntime.MonoPInvokeCallback(typeof(StateChangedDelegate))]
  private static void SwigDirectorsearchStateChanged(IntPtr intPtr, IntPtr arg0) {
    GCHandle target;
    lock (swigCachedManaged) {
      target = swigCachedManaged[intPtr];
      ISearchStateChangedListenerProxy listener = (ISearchStateChangedListenerProxy)target.Target;
      // Target is null after the listener has been collected, and the callback then does nothing.
      if (listener != null)
        listener.searchStateChanged(new SearchStateChangedEventProxy(arg0, false));
    }
  }

  private void SwigDirectorConnect() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    bool overridden = SwigMethodExists("searchStateChanged", swigMethodTypes0);
    if (overridden)
      lock(swigCachedManaged) {
        // Adding a pointer that is already a key makes Dictionary.Add throw.
        swigCachedManaged.Add(swigCPtr.Handle, swigGCHandle);
      }
    // Without an entry no callback is connected, so native code keeps its own handling.
    NativeBindings.CSharp_ISearchStateChangedListenerProxy_director_connect(swigCPtr, overridden ? SwigDispatchsearchStateChanged : null);
  }

  private void SwigRelease() {
    lock(swigCachedManaged) {
      swigCachedManaged.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Signature of the native callback: the listener's native pointer followed by the state-change
  /// event pointer.
  /// </summary>
  [ISearchStateChangedListenerProxy.ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void StateChangedDelegate(IntPtr intPtr, IntPtr arg0);


  /// <summary>
  /// Holds the two attribute types applied to the callback and delegate above; they only store or
  /// mark, with no other effect here.
  /// </summary>
  public class ObjCRuntime {
    public ObjCRuntime() {
    }

    public class MonoPInvokeCallbackAttribute : System.Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute(Type t) { type = t; }
    }

    public class MonoNativeFunctionWrapperAttribute : System.Attribute {}

  }
}

}
