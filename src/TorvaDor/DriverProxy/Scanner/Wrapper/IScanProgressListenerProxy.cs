/*
 * Wraps a native scan progress listener so that C# code can both call it and subclass it to
 * receive progress callbacks. The public constructor creates and owns the native object, then
 * connects it. A subclass overriding onScanProgress is registered in a static table keyed by the
 * native pointer, and one shared static delegate is handed to native code. Native progress reports
 * arrive through that delegate, which looks up the pointer and invokes the override with a
 * non-owning update wrapper.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {

public class IScanProgressListenerProxy : global::System.IDisposable {
  /// <summary>
  /// Wraps a pointer already obtained from native code. No director connection is made, so such a
  /// wrapper never receives callbacks.
  /// </summary>
  internal IScanProgressListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(IScanProgressListenerProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanProgressListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Zeroing swigCPtr makes a second call a no-op, and the lock serializes explicit and finalizer
  /// calls. A non-owning wrapper only drops its pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Drops the table entry before deleting the native object, while swigCPtr still holds the
          // handle, so a new object at the freed address cannot collide with it.
          swigDirectorDisconnect();
          ScannerNative.CSharp_delete_IScanProgressListenerProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Identity is the native pointer, so two wrappers around one native object are equal, and so are
  /// two disposed wrappers, whose handles are both zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanProgressListenerProxy)
      equal = (((IScanProgressListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base body forwards to the native listener. Any exception the native call left in
  /// PendingExceptionStore is rethrown after it returns.
  /// </summary>
  public virtual void onScanProgress(ScanProgressUpdateProxy scanProgressUpdate) {
    ScannerNative.CSharp_IScanProgressListenerProxy_onScanProgress(swigCPtr, ScanProgressUpdateProxy.GetCPtr(scanProgressUpdate));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// The native object already exists when the pending exception is checked. If that check throws,
  /// the director is never connected.
  /// </summary>
  public IScanProgressListenerProxy() : this(ScannerNative.CSharp_new_IScanProgressListenerProxy(), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    SwigDirectorConnect();
  }

  /// <summary>
  /// The weak handle does not keep this wrapper alive, so a listener that is neither referenced
  /// elsewhere nor disposed can be collected and then gets no callbacks. Native code receives the
  /// delegate whether or not an override exists.
  /// </summary>
  private void SwigDirectorConnect() {
    swigWeakReference = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("onScanProgress", swigMethodTypes0))
      lock (swigMethodDictionary) swigMethodDictionary.Add(swigCPtr.Handle, swigWeakReference);
    ScannerNative.CSharp_IScanProgressListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigDirectorDisconnect() {
    lock (swigMethodDictionary) swigMethodDictionary.Remove(swigCPtr.Handle);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public | 
            System.Reflection.BindingFlags.NonPublic | 
            System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    for (int i = 0; i < methods.Length; ++i) {
      if (methods[i].Name == methodName) {
        System.Reflection.ParameterInfo[] parameters = methods[i].GetParameters();
        if (parameters != null && parameters.Length == methodTypes.Length) {
            bool parametersMatch = true;
            for (int j = 0; j < parameters.Length && parametersMatch; ++j)
                if (parameters[j].ParameterType != methodTypes[j])
                    parametersMatch = false;

            if (parametersMatch) {
                methodInfo = methods[i];
                break;
            }
        }
      }
    }

    // Requires the matching method to be declared by a type derived from this base class. If only
    // the base's own method matches, the director is not registered and its callbacks are skipped.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(IScanProgressListenerProxy));
  }

  /// <summary>
  /// Native code passes the listener pointer and the update pointer. The update wrapper is
  /// non-owning, so it never deletes the native update. The lock is held while the override runs,
  /// so a Dispose on another thread waits for it to return.
  /// </summary>
  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIScanProgressListenerProxy_0))]

  private static void SwigDirectorscanProgress(global::System.IntPtr jarg1, global::System.IntPtr jarg2) {
    lock (swigMethodDictionary) {
      // A handle never registered or already removed by Dispose is skipped. The lock keeps Dispose
      // from removing the entry mid-dispatch.
      GCHandle gch;
      if (!IScanProgressListenerProxy.swigMethodDictionary.TryGetValue(jarg1, out gch))
        return;
      IScanProgressListenerProxy target = gch.Target as IScanProgressListenerProxy;
      if (target != null)
        target.onScanProgress(new ScanProgressUpdateProxy(jarg2, false));
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateIScanProgressListenerProxy_0(global::System.IntPtr intPtr, global::System.IntPtr scanProgressUpdate);

  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute: Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute (Type t) { type = t; }
    }

    public class MonoNativeFunctionWrapperAttribute : Attribute {}
  }
  
  /// <summary>
  /// The static field keeps the delegate passed to native code reachable for as long as the class
  /// is loaded. One delegate serves every instance.
  /// </summary>
  private static SwigDelegateIScanProgressListenerProxy_0 swigDelegate0 = new SwigDelegateIScanProgressListenerProxy_0(SwigDirectorscanProgress);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ScanProgressUpdateProxy) };
  private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodDictionary = new global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle>();

  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigWeakReference;
}

}
