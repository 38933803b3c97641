using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {

/// <summary>
/// Wraps a native instrument-moved listener. Subclasses that override onInstrumentMovedSinceLastScan
/// get native callbacks routed by native handle; the notice carries no data.
/// </summary>
public class IInstrumentMovedSinceLastScanListenerProxy : global::System.IDisposable {
  internal IInstrumentMovedSinceLastScanListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(IInstrumentMovedSinceLastScanListenerProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInstrumentMovedSinceLastScanListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Unregistering comes before native deletion. Both run only for an owning wrapper, so
          // non-owning wrappers leave the table untouched.
          swigDirectorDisconnect();
          ScannerNative.CSharp_delete_IInstrumentMovedSinceLastScanListenerProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Called from the finalizer too. Because the handle check makes repeat calls no-ops, double
      // disposal does nothing.
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInstrumentMovedSinceLastScanListenerProxy)
      equal = (((IInstrumentMovedSinceLastScanListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Truncating the handle to 32 bits can give different listeners equal hashes.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onInstrumentMovedSinceLastScan() {
    ScannerNative.IInstrumentMovedSinceLastScanListenerProxy_onInstrumentMovedSinceLastScan(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public IInstrumentMovedSinceLastScanListenerProxy() : this(ScannerNative.CSharp_new_IInstrumentMovedSinceLastScanListenerProxy(), true) {
    // A failure in native construction is rethrown before director connection. If that happens, no
    // callback is ever registered.
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // The weak handle lets the listener be collected while it is still registered in the static
    // table.
    swigWeakReference = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("onInstrumentMovedSinceLastScan", swigMethodTypes0))
      lock (swigMethodDictionary) swigMethodDictionary.Add(swigCPtr.Handle, swigWeakReference);
    ScannerNative.IInstrumentMovedSinceLastScanListenerProxy_director_connect(swigCPtr, swigDelegate0);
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

    // Requires a derived declaration of the method. An inherited base method alone does not enable
    // dispatch.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(IInstrumentMovedSinceLastScanListenerProxy));
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIInstrumentMovedSinceLastScanListenerProxy_0))]

  private static void SwigDirectoronInstrumentMovedSinceLastScan(global::System.IntPtr jarg1) {
    lock (swigMethodDictionary) {
      // A handle not registered (no override, or after Dispose) is skipped, and so is a listener
      // collected without being disposed.
      GCHandle gch;
      if (!IInstrumentMovedSinceLastScanListenerProxy.swigMethodDictionary.TryGetValue(jarg1, out gch))
        return;
      IInstrumentMovedSinceLastScanListenerProxy target = (IInstrumentMovedSinceLastScanListenerProxy)gch.Target;
      if (target != null)
        target.onInstrumentMovedSinceLastScan();
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateIInstrumentMovedSinceLastScanListenerProxy_0(global::System.IntPtr intPtr);

  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute: Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute (Type t) { type = t; }
    }

    public class MonoNativeFunctionWrapperAttribute : Attribute {}
  }
  
  /// <summary>
  /// The static field keeps the callback delegate reachable for as long as native code may invoke
  /// it.
  /// </summary>
  private static SwigDelegateIInstrumentMovedSinceLastScanListenerProxy_0 swigDelegate0 = new SwigDelegateIInstrumentMovedSinceLastScanListenerProxy_0(SwigDirectoronInstrumentMovedSinceLastScan);
  private static Type[] swigMethodTypes0 = new Type[] { };
  private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodDictionary = new global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle>();

  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigWeakReference;
}

}
