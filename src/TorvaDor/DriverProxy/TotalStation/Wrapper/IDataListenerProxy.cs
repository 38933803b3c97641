/*
 * Wraps a native data-listener object and lets a managed subclass receive its update callbacks.
 * The public constructor creates an owned native object and then uses reflection to check whether
 * the runtime type overrides onDataUpdate. If it does, the native pointer is recorded against a
 * weak GCHandle in a shared static map, and native code is given a static delegate. When native
 * code fires, SwigDirectorOnDataUpdate looks the pointer up and calls the override on the live
 * instance. Dispose removes the map entry before deleting the native object, and both sides lock
 * the same map.
 */
using CalibrationBridge;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IDataListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete, so a
  /// repeated Dispose never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal IDataListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IDataListenerProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }

    // A null wrapper becomes a zero pointer, so native code receives a null argument.
    return new HandleRef(null, IntPtr.Zero);
  }

  ~IDataListenerProxy() {
    Dispose();
  }
  public virtual void Dispose() {
    // The lock and the zero-handle check make Dispose idempotent: a second call, or the finalizer
    // after an explicit Dispose, finds the handle zero and only suppresses finalization.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Must run before swigCPtr is reset, because the map is keyed by the current handle;
          // after the reset it would look up the zero pointer.
          RemoveFromHandleMap();
          NativeBindings.CSharp_delete_IDataListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDataListenerProxy)
      equal = (((IDataListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // On 64-bit processes this keeps the low 32 bits, e.g. address 0x1_0000_0010 hashes to 16;
    // equal handles still give equal hashes.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onDataUpdate(DataUpdateProxy dataUpdate) {
    NativeBindings.CSharp_IDataListenerProxy_onDataUpdate(swigCPtr, DataUpdateProxy.GetHandleRef(dataUpdate));
    // Native errors are parked in PendingExceptionState during the call and rethrown here once it
    // returns.
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public IDataListenerProxy() : this(NativeBindings.CSharp_new_IDataListenerProxy(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException)
      throw NativeBindings.PendingExceptionState.TakePendingException();
    // Runs only after the native object exists and no error is pending, since both the connect
    // call and the map key need swigCPtr set.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle lets the GC still collect this wrapper; the callback then sees a null Target
    // and skips the call.
    gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only overriding subclasses are registered and given the callback; others keep the native
    // handling.
    bool overridden = SwigDerivedClassHasMethod("onDataUpdate", swigMethodTypes0);
    if (overridden){
      lock (handleMap) {
        handleMap.Add(swigCPtr.Handle, gcHandle);
      }
    }
    NativeBindings.CSharp_IDataListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void RemoveFromHandleMap() {
    lock (handleMap) {
      handleMap.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Picks the first method named methodName whose parameter types match exactly, then requires it
  /// to be declared on a subclass.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = null;
    
    // Inherited public methods are included, so a type without an override finds the base
    // onDataUpdate, whose DeclaringType is IDataListenerProxy; IsSubclassOf is false for the same
    // type, giving false.
    MethodInfo[] methods = this.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

    for (int i = 0; i < methods.Length; i++) {
      if (methods[i].Name == methodName) {
        var parameters = methods[i].GetParameters();
        
        if ((parameters != null) && (parameters.Length == methodTypes.Length)) {
          bool flag = true;
          for (int j = 0; j < parameters.Length; j++) {
            if (parameters[j].ParameterType != methodTypes[j]) {
              flag = false;
              break;
            }
          }
          if (flag) {
            methodInfo = methods[i];
            break;
          }
        }
      }
    }
    
    return ((methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(IDataListenerProxy)));
  }
  
  /// <summary>
  /// Static, so the delegate and the native function pointer made from it stay reachable for the
  /// life of the process.
  /// </summary>
  private static DataUpdateCallback swigDelegate0 = new DataUpdateCallback(SwigDirectorOnDataUpdate);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(DataUpdateProxy) };
  
  private static Dictionary<IntPtr, GCHandle> handleMap = new Dictionary<IntPtr, GCHandle>();
  private GCHandle gcHandle;  
  
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate void DataUpdateCallback(IntPtr intPtr, IntPtr dataUpdate);
  
  [ObjCRuntime.MonoPInvokeCallback(typeof(DataUpdateCallback))]
  private static void SwigDirectorOnDataUpdate(IntPtr intPtr, IntPtr dataUpdate) {
    GCHandle gch = new GCHandle();
    
    lock (handleMap) {
      // The indexer throws KeyNotFoundException for a pointer with no entry, e.g. one already
      // removed by Dispose.
      gch = handleMap[intPtr];
      IDataListenerProxy target = (IDataListenerProxy)gch.Target;
      if (target != null)
        target.onDataUpdate(new DataUpdateProxy(dataUpdate, false));
    }
  }

  /// <summary>
  /// Declares both attribute types locally so the markers on DataUpdateCallback and
  /// SwigDirectorOnDataUpdate resolve; they carry no behavior here.
  /// </summary>
  public class ObjCRuntime {
    public ObjCRuntime() {
    }
    public class MonoPInvokeCallbackAttribute : System.Attribute {
      private Type type;

      public MonoPInvokeCallbackAttribute(Type t) {
        this.type = t;
      }
    }
    

    public class MonoNativeFunctionWrapperAttribute : System.Attribute {
      public MonoNativeFunctionWrapperAttribute() {
      }
    }
  }
}

}
