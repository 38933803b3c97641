/*
 * Wraps a native measurement-state listener behind a pointer and lets a C# subclass receive its
 * callbacks. The public constructor creates the native object, rethrows any pending native
 * exception, then connects: if the runtime type declares its own
 * measurementStateChanged(MeasurementStateChangedEventProxy), a weak handle is registered in a
 * static dictionary keyed by the native pointer and the static delegate is handed to native code.
 * Native calls enter SwigDirectorMeasurementStateChanged, which finds the instance by pointer and
 * calls the virtual method. Dispose removes the registration before deleting an owned native
 * object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Reflection;
using CalibrationBridge;

public class IMeasurementStateChangedListenerProxy : global::System.IDisposable {
  /// <summary>
  /// Native pointer; HandleRef keeps this wrapper reachable until each native call using it
  /// returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is cleared first so a second Dispose never
  /// deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal IMeasurementStateChangedListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef ToHandleRef(IMeasurementStateChangedListenerProxy obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          swigReleaseWeakReferenceIMeasurementStateChangedListenerProxy();
          NativeBindings.delete_IMeasurementStateChangedListenerProxy(swigCPtr);
        }
        // The pointer is zeroed whether or not this wrapper owned it; ownership only decides
        // deletion.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IMeasurementStateChangedListenerProxy)
      equal = (((IMeasurementStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Equal handles give equal truncated hashes, which keeps this consistent with Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void measurementStateChanged(MeasurementStateChangedEventProxy arg0) {
    NativeBindings.IMeasurementStateChangedListenerProxy_measurementStateChanged(swigCPtr, MeasurementStateChangedEventProxy.GetHandle(arg0));
    // Errors raised during the native call are stored and rethrown here on the calling thread.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public IMeasurementStateChangedListenerProxy() : this(NativeBindings.new_IMeasurementStateChangedListenerProxy(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    // Must run after the chained constructor sets swigCPtr, because registration is keyed on
    // swigCPtr.Handle.
    SwigDirectorConnect();
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIMeasurementStateChangedListenerProxy_0))]
  private static void SwigDirectorMeasurementStateChanged(global::System.IntPtr objectHandle, global::System.IntPtr arg0) {
    lock(swigDirectorInstances) {
      // A missing key makes the indexer throw KeyNotFoundException; only instances that passed the
      // delegate in SwigDirectorConnect have entries.
      GCHandle gch = swigDirectorInstances[objectHandle];
      IMeasurementStateChangedListenerProxy target = (IMeasurementStateChangedListenerProxy)gch.Target;
      if (target != null)
        target.measurementStateChanged(new MeasurementStateChangedEventProxy(arg0, false));
    }
  }

  private void SwigDirectorConnect() {
    // A weak handle lets the wrapper be collected even while it sits in the dictionary; a
    // collected target reads as null and the callback is skipped.
    swigWeakReference = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only types that declare a measurementStateChanged(MeasurementStateChangedEventProxy)
    // overload in a subclass are registered for callbacks and given one.
    bool overridden = SwigDerivedClassHasMethod("measurementStateChanged", swigMethodTypes1);
    if (overridden) {
      lock (swigDirectorInstances) {
          swigDirectorInstances.Add(swigCPtr.Handle, swigWeakReference);
      }
    }
    // Types without an override pass null, so native code gets no callback for them.
    NativeBindings.IMeasurementStateChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void swigReleaseWeakReferenceIMeasurementStateChangedListenerProxy() {
    lock (swigDirectorInstances) {
      swigDirectorInstances.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Scans the runtime type's instance methods for an exact name and parameter-type match. For a
  /// plain IMeasurementStateChangedListenerProxy the match is declared on the class itself, and
  /// IsSubclassOf returns false for the same type, so the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = null;
    
    foreach (MethodInfo mi in GetType().GetMethods(BindingFlags.Public| BindingFlags.NonPublic|BindingFlags.Instance)) {
      if (mi.Name == methodName) {
	ParameterInfo[] parameters = mi.GetParameters();
	if (parameters != null && parameters.Length == methodTypes.Length) {
          bool same = true;
	  for (int i=0; i<parameters.Length; i++) {
	    if (parameters[i].ParameterType != methodTypes[i]) {
	      same = false;
	      break;
	    }
	  }
	  if (same) {
	    methodInfo = mi;
	    break;
	  }
	}
      }
    }
    
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IMeasurementStateChangedListenerProxy));
  }

  /// <summary>
  /// Local attribute types so the callback and delegate markers compile; nothing shown reads them.
  /// </summary>
  public class ObjCRuntime
  {
    public ObjCRuntime ()
    {
    }
    public class MonoPInvokeCallbackAttribute : Attribute
    {
      private Type type;
      public MonoPInvokeCallbackAttribute (Type t) { type = t; }
    }
    public class MonoNativeFunctionWrapperAttribute : Attribute
    {
      public MonoNativeFunctionWrapperAttribute ()
      {
      }
    }
  }
  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIMeasurementStateChangedListenerProxy_0(global::System.IntPtr intPtr, global::System.IntPtr arg0);
  /// <summary>
  /// The static field keeps the delegate given to native code reachable for the life of the
  /// process.
  /// </summary>
  private static SwigDelegateIMeasurementStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIMeasurementStateChangedListenerProxy_0(SwigDirectorMeasurementStateChanged);
  private static Type[] swigMethodTypes1 = new Type[] { typeof(MeasurementStateChangedEventProxy) };
  private GCHandle swigWeakReference;

  /// <summary>
  /// Shared by every instance and locked on each access, since callbacks and Dispose can run on
  /// different threads.
  /// </summary>
  private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, GCHandle> swigDirectorInstances = new global::System.Collections.Generic.Dictionary<global::System.IntPtr, GCHandle>();


}

}
