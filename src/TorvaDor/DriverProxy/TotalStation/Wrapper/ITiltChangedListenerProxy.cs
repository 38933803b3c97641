/*
 * Wraps a native tilt-change listener so that a managed subclass can receive tilt events. The
 * public constructor creates the native object, and BuildObject checks the runtime type. When
 * tiltChanged is overridden, BuildObject stores a weak GCHandle under the native pointer in a
 * shared static dictionary and hands native code the static callback delegate. Native code then
 * calls Native_tiltChanged_Callback with that pointer, and the callback looks the instance up and
 * dispatches to the override. Dispose removes the dictionary entry and deletes the native object
 * only when this wrapper owns it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

public class ITiltChangedListenerProxy : IDisposable {
  /// <summary>
  /// Native object pointer, replaced by a zero handle in Dispose so that later calls pass a null
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared before deletion so a repeated
  /// Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle, so registration in the dictionary does not keep this instance alive.
  /// </summary>
  private GCHandle swigGCHandle;

  internal ITiltChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITiltChangedListenerProxy obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
  // Locking on the instance serializes an explicit Dispose with the finalizer's call.
  lock(this) {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
				swigCMemOwn = false;
        // Unregisters before native deletion, so the callback can no longer reach this instance
        // under that pointer.
        DestroyObject();
        global::CalibrationBridge.NativeBindings.CSharp_delete_ITiltChangedListenerProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    // Compares native pointers, so two wrappers over one native object are equal, and two disposed
    // wrappers both hold zero and compare equal.
    bool equal = false;
    if (obj is ITiltChangedListenerProxy)
      equal = (((ITiltChangedListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the pointer to 32 bits; equal pointers still give equal hashes, matching Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void tiltChanged(TiltChangedEventProxy tiltChangedEvent) {
    // Calls the native implementation, then rethrows any exception the native side left pending.
    global::CalibrationBridge.NativeBindings.CSharp_ITiltChangedListenerProxy_tiltChanged(swigCPtr, TiltChangedEventProxy.getCPtr(tiltChangedEvent));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
  }

  public ITiltChangedListenerProxy() : this(global::CalibrationBridge.NativeBindings.CSharp_new_ITiltChangedListenerProxy(), true) {
    // The pending-exception check runs before BuildObject, so a failed native construction is
    // never registered.
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
    BuildObject();
  }

  private void BuildObject() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only instances whose runtime type overrides tiltChanged are registered and given a native
    // callback; otherwise the native default handles tilt events.
    bool overridesTiltChanged = DerivedClassHasMethod("tiltChanged", SwigParamTypes_tiltChanged);
    if (overridesTiltChanged) {
    lock (globalDictionary) {
      globalDictionary.Add(swigCPtr.Handle, swigGCHandle);
    }
    } 
    // Passing null for a non-overriding type leaves native code without a managed callback.
    global::CalibrationBridge.NativeBindings.CSharp_ITiltChangedListenerProxy_director_connect(swigCPtr, overridesTiltChanged ? native_tiltChanged : null);
  }

  /// <summary>
  /// Exact parameter signature an override must have to count as a match.
  /// </summary>
  private static Type[] SwigParamTypes_tiltChanged = new Type[] {typeof(TiltChangedEventProxy)};
  /// <summary>
  /// Held in a static field so the delegate stays reachable for as long as native code may call
  /// through it.
  /// </summary>
  private static SwigDelegateITiltChangedListenerProxy_0 native_tiltChanged = new SwigDelegateITiltChangedListenerProxy_0(Native_tiltChanged_Callback);
  private void DestroyObject() {
    lock (globalDictionary) {
      globalDictionary.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Shared by all instances, keyed by native pointer and guarded by locking on itself.
  /// </summary>
  private static Dictionary<IntPtr,GCHandle> globalDictionary = new Dictionary<IntPtr,GCHandle>();

  private bool DerivedClassHasMethod(String name, Type[] paramType) {
    MethodInfo retMethod = null;
    // Includes inherited and non-public instance methods; the loop stops at the first name and
    // signature match.
    MethodInfo [] methods = this.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

    bool foundMethod = false;
    for (int i = 0; i < methods.Length && !foundMethod; i++) {
      if (methods[i].Name == name) {
        ParameterInfo[] currentParam = methods[i].GetParameters();
        if (currentParam != null && currentParam.Length == paramType.Length) {
          bool found = true;
          for (int k = 0; found && k < currentParam.Length; k++) {
            if (currentParam[k].ParameterType != paramType[k]) found = false;
          }
          if (found) {
            retMethod = methods[i];
            foundMethod = true;
          }
        }
      }
    }

    // The match must be declared in a subclass, so the base method or a same-named method elsewhere
    // does not count.
    return retMethod != null && retMethod.DeclaringType.IsSubclassOf(typeof(ITiltChangedListenerProxy));
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateITiltChangedListenerProxy_0))]
  private static void Native_tiltChanged_Callback(IntPtr intPtr, IntPtr tiltChangedEvent) {
    GCHandle gch;
  lock (globalDictionary) {
    // The indexer throws if the pointer is not registered, but registration and the non-null
    // callback are both set up in BuildObject.
    gch = globalDictionary[intPtr];
    ITiltChangedListenerProxy target = (ITiltChangedListenerProxy)gch.Target;
    // Target is null once the instance has been collected, because the handle is weak.
    if (target != null)
      target.tiltChanged(new TiltChangedEventProxy(tiltChangedEvent, false));
  }
    return;
  }
  /// <summary>
  /// Supplies the attribute types used on the callback method and the delegate below.
  /// </summary>
  public class ObjCRuntime {
    public ObjCRuntime() {
    }

    public class MonoPInvokeCallbackAttribute : System.Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute (Type t) { type = t; }
    }
    public class MonoNativeFunctionWrapperAttribute : System.Attribute {
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateITiltChangedListenerProxy_0(IntPtr intPtr, IntPtr tiltChangedEvent);

}

}
