/*
 * Lets managed code receive scan data updates from native code by subclassing the listener and
 * overriding onScanDataUpdate. The public constructor creates an owned native listener and
 * connects it: one shared static callback is handed to native code, and a weak handle to this
 * object is put in a static map keyed by the native pointer, but only when a subclass overrides
 * the method. When native code fires the callback, the pointer is looked up and the update is
 * forwarded to the managed object. Dispose removes the map entry before deleting the native
 * listener.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {

public class IScanDataListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle objectRef;

  internal IScanDataListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

   internal static HandleRef GetCPtr(IScanDataListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   ~IScanDataListenerProxy() {
    Dispose();
  }

   virtual public void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Removing the map entry first means a callback for this pointer arriving afterwards
          // finds no listener and returns.
          SwigDirectorDisconnect();
          ScannerNative.CSharp_delete_IScanDataListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanDataListenerProxy)
      equal = (((IScanDataListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onScanDataUpdate(ScanDataUpdateProxy scanDataUpdate) {
    ScannerNative.CSharp_IScanDataListenerProxy_onScanDataUpdate(swigCPtr, ScanDataUpdateProxy.getCPtr(scanDataUpdate));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public IScanDataListenerProxy() : this(ScannerNative.CSharp_new_IScanDataListenerProxy(), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // The handle is weak, so the map alone does not keep the listener alive.
    objectRef = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("onScanDataUpdate", swigMethodTypes0)) {
      lock(swigDelegateMap) {
        // Dictionary.Add throws if the same native pointer is already registered.
        swigDelegateMap.Add(swigCPtr.Handle, objectRef);
      }
    }
    // The static delegate is passed whether or not an override exists. Holding it in a static
    // field keeps it reachable for as long as native code may call it.
    ScannerNative.CSharp_IScanDataListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDelegateMap) {
      swigDelegateMap.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Methods are matched by name and by exact parameter types, position by position. For example,
    // a subclass overriding onScanDataUpdate(ScanDataUpdateProxy) yields the method declared on
    // that subclass.
    MethodInfo methodInfo = this.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Select(m => new {
        Method = m,
        Parameters = m.GetParameters(),
        Name=m.Name} ).Where(m=> m.Name == methodName && m.Parameters != null && m.Parameters.Length == methodTypes.Length && !m.Parameters.Where((t, i) => t.ParameterType != methodTypes[i]).Any()).Select(m => m.Method).FirstOrDefault();

  // True only when the method found is declared on a subclass; the base declaration alone does
  // not match.
  return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IScanDataListenerProxy));
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(ScanDataListenerCallback))]
  private static void SwigDirectoronScanDataUpdate(IntPtr jarg1, IntPtr jarg2) {
    // The whole dispatch runs under the map lock, so listener code runs while holding it. Other
    // threads that connect or dispose listeners wait until it returns.
    lock(swigDelegateMap) {
      // A native pointer not in the map, as for a listener that does not override the method, is
      // skipped, and so is a listener already collected.
      GCHandle gch;
      if (!swigDelegateMap.TryGetValue(jarg1, out gch))
        return;
      IScanDataListenerProxy target = (IScanDataListenerProxy)gch.Target;
      // The update is wrapped without ownership, so the proxy created here never deletes the
      // native update.
      if (target != null)
        target.onScanDataUpdate(new ScanDataUpdateProxy(jarg2, false));
    }
  }

  private static ScanDataListenerCallback swigDelegate0 = new ScanDataListenerCallback(SwigDirectoronScanDataUpdate);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(ScanDataUpdateProxy) };

  private static Dictionary<IntPtr, GCHandle> swigDelegateMap = new Dictionary<IntPtr, GCHandle>();

      public class ObjCRuntime
      {
        public class MonoPInvokeCallbackAttribute : Attribute{ private Type t; public MonoPInvokeCallbackAttribute(Type t){this.t=t;}}
        public class MonoNativeFunctionWrapperAttribute : Attribute{}
      }

  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void ScanDataListenerCallback(IntPtr intPtr, IntPtr scanDataUpdate);
}
}
