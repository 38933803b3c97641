/*
 * Wraps a native scan-file listener so that managed code can call it and also receive its change
 * notifications. The public constructor creates a native object that this wrapper owns, then
 * connects the director. Connecting allocates a weak GCHandle to the wrapper and stores it in a
 * static map keyed by the native pointer, but only when a subclass overrides onScanFileChange. It
 * also registers one static callback with native code. When native code fires that callback, the
 * pointer is looked up in the map and the override is invoked. An owning Dispose removes the map
 * entry before it deletes the native object.
 */
namespace TorvaDor.DriverProxy.Scanner.Wrapper {
  using System;
  using System.Runtime.InteropServices;
using System.Collections.Generic;

public class IScanFileListenerProxy : IDisposable {
  /// <summary>
  /// Native address of the listener. It is set to zero after Dispose, so any later Dispose call
  /// does nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. The public constructor sets it, and
  /// the internal constructor takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Held weakly, so the map entry does not keep the wrapper alive. Once the wrapper is collected,
  /// Target is null.
  /// </summary>
  private GCHandle gch;
  internal IScanFileListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IScanFileListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanFileListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a second Dispose, including the one from the finalizer,
          // cannot delete the object twice.
          swigCMemOwn = false;
          // Removing the map entry first means any callback that arrives after this point finds no
          // entry and is skipped.
          SwigDirectorDisconnect();
          global::ProductInfo.ScannerNative.CSharp_delete_IScanFileListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool ret = false;
    if (obj is IScanFileListenerProxy) {
      // Identity is the native address. Two wrappers around one native object are equal, and so
      // are any two disposed wrappers, since both handles are zero.
      ret = (((IScanFileListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return ret;
  }

  public override int GetHashCode() {
    // The 64-bit address is cast to int, so distinct objects may share a hash, while equal
    // wrappers always do.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onScanFileChange(ScanFileUpdateProxy scanFile) {
    global::ProductInfo.ScannerNative.CSharp_IScanFileListenerProxy_onScanFileChange(swigCPtr, ScanFileUpdateProxy.getCPtr(scanFile));
    // A native failure is left in PendingExceptionStore; here it is taken and rethrown so the
    // caller sees a managed exception.
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
  }


  public IScanFileListenerProxy() : this(global::ProductInfo.ScannerNative.CSharp_new_IScanFileListenerProxy(), true) {
    // Checked before connecting, so a failed native construction throws without registering a
    // callback or a map entry.
    if (global::ProductInfo.ScannerNative.PendingExceptionStore.HasPendingException) throw global::ProductInfo.ScannerNative.PendingExceptionStore.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    gch = GCHandle.Alloc(this, GCHandleType.Weak);
    // Without an override there is nothing to forward, so no entry is added and callbacks for this
    // pointer return early. Dictionary.Add throws if the pointer is already in the map.
    if (SwigDerivedClassHasMethod("onScanFileChange", swigMethodTypes0))
      lock (listenerInstanceMap) {
        listenerInstanceMap.Add(swigCPtr.Handle, gch);
      }
    // The delegate lives in a static field, so it stays reachable for as long as native code may
    // call it.
    global::ProductInfo.ScannerNative.CSharp_IScanFileListenerProxy_director_connect(swigCPtr, swigDirectorinScan_fileDelegate0);
  }
  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIScanFileListenerProxy_0))]
  private static void SwigDirectorinScan_file(IntPtr swigCallPtr, IntPtr scanFile) {
    GCHandle gch;
    lock (listenerInstanceMap) {
      // A pointer not in the map (no override, or Dispose removed the entry) is skipped.
      if (!listenerInstanceMap.TryGetValue(swigCallPtr, out gch))
        return;
      // Target is null once the weakly held wrapper has been collected, and in that case the
      // notification is dropped.
      IScanFileListenerProxy target = (IScanFileListenerProxy)gch.Target;
      // The ScanFileUpdateProxy is built with ownership false, so disposing it does not delete the
      // native update.
      if (target != null)
        target.onScanFileChange( new ScanFileUpdateProxy(scanFile, false) );
    }
  }
  private void SwigDirectorDisconnect() {
    lock (listenerInstanceMap) {
      listenerInstanceMap.Remove(this.swigCPtr.Handle);
    }
  }
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    // Scans the runtime type's public and non-public instance methods for the given name and an
    // exact parameter type list. The first match ends the search.
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    for (int i = 0; i < methodInfos.Length; i++) {
      System.Reflection.MethodInfo mi = methodInfos[i];
      if (mi.Name.Equals(methodName)) {
        System.Reflection.ParameterInfo[] parameters = mi.GetParameters();
        if (parameters != null)
          if (parameters.Length == methodTypes.Length) {
            bool parametersOk = true;
            for (int j = 0; j < parameters.Length; ++j)
              if (parameters[j].ParameterType != methodTypes[j]) {
                parametersOk = false;
                break;
              }
            if (parametersOk) {
              methodInfo = mi;
              break;
            }
          }
      }
    }
    // The match must be declared on a subclass of IScanFileListenerProxy, so that the base
    // declaration or a same-named method elsewhere is not counted.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IScanFileListenerProxy));
  }

  private static SwigDelegateIScanFileListenerProxy_0 swigDirectorinScan_fileDelegate0 = new SwigDelegateIScanFileListenerProxy_0(SwigDirectorinScan_file);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ScanFileUpdateProxy) };
  private static Dictionary<IntPtr, GCHandle> listenerInstanceMap = new Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// Local attribute types that let the callback and the delegate carry the MonoPInvokeCallback and
  /// MonoNativeFunctionWrapper markings. They only store the given type.
  /// </summary>
  public class ObjCRuntime
  {
    public ObjCRuntime() { }

    public class MonoPInvokeCallbackAttribute : Attribute
    {
      public MonoPInvokeCallbackAttribute(Type t) { type = t; }
      private Type type;
    }
    public class MonoNativeFunctionWrapperAttribute : Attribute
    {
    }
  }
  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIScanFileListenerProxy_0(IntPtr intPtr, IntPtr scanFile);
}

}
