/*
 * Wraps a native electronic-bubble listener so that a managed subclass can receive its state
 * updates. If a subclass overrides onElectronicBubbleStateUpdate, the constructor stores a weak
 * GCHandle in the static swigDirectorInstances map, keyed by the native pointer, and hands the
 * static swigDelegate0 to native code. Native code then calls
 * SwigDirectoronElectronicBubbleStateUpdate, which uses that pointer to find the managed instance
 * and calls its override. Dispose removes the map entry and deletes the native object only when
 * this wrapper owns it. After every native call, any error left in NativeBridge.PendingException
 * is rethrown.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;
using CorrectionSources;

public class IElectronicBubbleStateListenerProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Kept in a static field so the delegate passed to native code stays reachable and is not
  /// garbage-collected while native code may still call it.
  /// </summary>
  private static SwigDelegateIElectronicBubbleStateListenerProxy_0 swigDelegate0 = new SwigDelegateIElectronicBubbleStateListenerProxy_0(SwigDirectoronElectronicBubbleStateUpdate);

  public delegate void SwigDelegateIElectronicBubbleStateListenerProxy_0(IntPtr intPtr, IntPtr electronicBubbleStateUpdate);

  internal IElectronicBubbleStateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing in managed code.
  /// </summary>
  internal static HandleRef GetHandle(IElectronicBubbleStateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose; because Dispose zeroes the handle, a second call finds
  /// IntPtr.Zero and deletes nothing.
  /// </summary>
  ~IElectronicBubbleStateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on this keeps an explicit Dispose and the finalizer from releasing the same pointer
    // twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The map entry has to be removed here, while swigCPtr still holds the key; once the
          // handle is zeroed below, the entry could no longer be found.
          swigReleaseGCHandle();
          NativeBridge.delete_IElectronicBubbleStateListenerProxy(swigCPtr);
        }
        // A non-owning wrapper only forgets the pointer and leaves the native object alone.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    if (ReferenceEquals(this, obj)) {
      return true;
    }

    if (obj == null || !(obj is IElectronicBubbleStateListenerProxy)) {
      return false;
    }

    // Two wrappers are equal when they hold the same native address, even if they are different
    // managed objects.
    return this.swigCPtr.Handle.ToInt64() == ((IElectronicBubbleStateListenerProxy)obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // The 64-bit address is cast to int, so wrappers over the same native object always share a
    // hash code.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onElectronicBubbleStateUpdate(ElectronicBubbleStateUpdateProxy electronicBubbleStateUpdate) {
    NativeBridge.IElectronicBubbleStateListenerProxy_onElectronicBubbleStateUpdate(swigCPtr, ElectronicBubbleStateUpdateProxy.GetHandle(electronicBubbleStateUpdate));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  /// <summary>
  /// The native object is created first and any native error is raised before the callback is
  /// connected, so a failed construction never registers a map entry.
  /// </summary>
  public IElectronicBubbleStateListenerProxy() : this(NativeBridge.new_IElectronicBubbleStateListenerProxy(), true) {
	if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
	IElectronicBubbleStateListenerProxy obj = this;
	// The handle is weak, so the static map does not keep the wrapper alive.
	swigThis = GCHandle.Alloc(obj,GCHandleType.Weak);
    // Only a subclass that declares the override is registered and called back; the base class
    // connects no callback.
    bool overridden = swigMethodIsImplemented("onElectronicBubbleStateUpdate", swigMethodTypes0);
    if (overridden) {
      lock (swigDirectorInstances) {
        swigDirectorInstances.Add(swigCPtr.Handle, swigThis);
      }
    }
    // Native code receives null when the method is not overridden, so it has no callback to call.
    NativeBridge.IElectronicBubbleStateListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void swigReleaseGCHandle() {
    lock (swigDirectorInstances) {
      swigDirectorInstances.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Scans every public and non-public instance method, inherited ones included, for the name with
  /// exactly the given parameter types; the first match ends the loop. For example, on a subclass
  /// that overrides the method, the match's DeclaringType is that subclass and the result is true.
  /// </summary>
  private bool swigMethodIsImplemented(String methodName, Type[] methodTypes) {
    int methodIndex = 0;
    MethodInfo methodInfoFound = null;
    MethodInfo[] methodInfoArray = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    while (methodInfoFound == null && methodIndex < methodInfoArray.Length) {
      MethodInfo methodInfo = methodInfoArray[methodIndex];
      if (methodInfo.Name == methodName) {
        ParameterInfo[] parameterInfoArray = methodInfo.GetParameters();
        if (parameterInfoArray != null && parameterInfoArray.Length == methodTypes.Length) {
          bool methodParametersMatch = true;
          for (int parameterIndex = 0; parameterIndex < parameterInfoArray.Length && methodParametersMatch; parameterIndex++)
            if (parameterInfoArray[parameterIndex].ParameterType != methodTypes[parameterIndex])
              methodParametersMatch = false;
          if (methodParametersMatch)
            methodInfoFound = methodInfo;
        }
      }
      methodIndex++;
    }

    // The method found must be declared on a subclass of this type.
    return (methodInfoFound == null || !methodInfoFound.DeclaringType.IsSubclassOf(typeof(IElectronicBubbleStateListenerProxy))) ? false : true;
  }

  /// <summary>
  /// Parameter list that an override must match to count as implemented.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ElectronicBubbleStateUpdateProxy) };
  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();
  private GCHandle swigThis;
  /// <summary>
  /// The update wrapper is made with ownership false, so disposing it never deletes the native
  /// update. The override runs while the map lock is held, and nothing is called if the weak target
  /// has already been collected.
  /// </summary>
  private static void SwigDirectoronElectronicBubbleStateUpdate(IntPtr intPtr, IntPtr electronicBubbleStateUpdate) {
    lock (swigDirectorInstances) {
      GCHandle instance = swigDirectorInstances[intPtr];
      IElectronicBubbleStateListenerProxy target = instance.Target as IElectronicBubbleStateListenerProxy;
      if (target != null)
        target.onElectronicBubbleStateUpdate(new ElectronicBubbleStateUpdateProxy(electronicBubbleStateUpdate, false));
    }
  }
}

}
