/*
 * Lets managed code receive native streaming-state notifications by subclassing this type and
 * overriding streamingStateChanged. The parameterless constructor creates an owned native listener
 * and connects it. If a subclass overrides the method, the native address is mapped to a weak
 * GCHandle in a static table, and a static delegate is passed to native code. When native code
 * calls that delegate, SwigDirectorStreamingStateChanged looks up the address, recovers the
 * managed object, and calls its override. Dispose removes the table entry before deleting an owned
 * native object.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IStreamingStateChangedListenerProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.GCHandle swigGCHandle;

  public IStreamingStateChangedListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(IStreamingStateChangedListenerProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IStreamingStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The table entry is removed before the native delete, so later callbacks for this
          // address find nothing.
          swigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_IStreamingStateChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
      bool ret = false;
      if (obj is IStreamingStateChangedListenerProxy)
      {
          ret = ((IStreamingStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
      }
      return ret;
  }
  public override int GetHashCode()
  {
      return (int) this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// When not overridden, this forwards the call to the native implementation.
  /// </summary>
  public virtual void streamingStateChanged(StreamingStateChangedEventProxy arg0) {
    TorvaDorCommonPINVOKE.IStreamingStateChangedListenerProxy_streamingStateChanged(swigCPtr, StreamingStateChangedEventProxy.getCPtr(arg0));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The pending-exception check runs before connecting, so a failed native construction is never
  /// registered in the table.
  /// </summary>
  public IStreamingStateChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_IStreamingStateChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    swigDirectorConnect();
  }

  private void swigDirectorConnect() {
    // The handle is weak, so the table does not keep the listener alive. Once the listener is
    // collected, Target becomes null and callbacks do nothing.
    swigGCHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
    // The listener is registered only when the runtime type has a streamingStateChanged method
    // with exactly the listed parameter types, declared in a subclass.
    bool overridden = swigDerivedClassHasMethod("streamingStateChanged", swigMethodTypes0);
    if (overridden) {
      lock (swigDirectorMethods) {
        swigDirectorMethods.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // When no override exists, null is passed instead of the delegate and no table entry is added.
    TorvaDorCommonPINVOKE.IStreamingStateChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void swigDirectorDisconnect() {
    lock (swigDirectorMethods) {
      swigDirectorMethods.Remove(swigCPtr.Handle);
    }
  }

  private bool swigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    // Searches the runtime type's instance methods, both public and non-public.
    var methodInfos = this.GetType().GetMethods(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
    global::System.Reflection.MethodInfo methodInfo = null;
    // The loop stops at the first method whose name matches and whose parameter types match the
    // list exactly, in order.
    for (int i = 0; methodInfo == null && i < methodInfos.Length; ++i) {
      if (methodInfos[i].Name != methodName)
        continue;

      var parameters = methodInfos[i].GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
            continue;
      bool methodEqual = true;
      for (int pIdx = 0; methodEqual && pIdx < parameters.Length; ++pIdx) {
        if (parameters[pIdx].ParameterType != methodTypes[pIdx])
          methodEqual = false;
      }
      if (methodEqual)
        methodInfo = methodInfos[i];
    }
    // For a subclass overriding streamingStateChanged, the found method is declared by that
    // subclass, so this returns true. For a plain instance of this class, the declaring type is
    // the class itself, and IsSubclassOf returns false for the same type.
    if (methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IStreamingStateChangedListenerProxy)))
      return true;

    return false;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIStreamingStateChangedListenerProxy_0))]
  private static void SwigDirectorStreamingStateChanged(global::System.IntPtr objectHandle, global::System.IntPtr arg0) {
    lock (swigDirectorMethods) {
      // The address must have an entry here, because the dictionary indexer throws
      // KeyNotFoundException otherwise. The lookup shares its lock with connect and disconnect.
      global::System.Runtime.InteropServices.GCHandle handle = swigDirectorMethods[objectHandle];
      IStreamingStateChangedListenerProxy target = (IStreamingStateChangedListenerProxy)(handle.Target);
      // The event wrapper is non-owning, so finalizing it does not delete the native event.
      if (target != null) target.streamingStateChanged(new StreamingStateChangedEventProxy(arg0, false));
    }
  }

  /// <summary>
  /// The delegate is held in a static field so it stays reachable while native code may call it.
  /// </summary>
  private static SwigDelegateIStreamingStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIStreamingStateChangedListenerProxy_0(SwigDirectorStreamingStateChanged);
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(StreamingStateChangedEventProxy) };
  /// <summary>
  /// Maps each connected native address to its listener's weak handle. The field is static and
  /// shared by all instances, so access is locked.
  /// </summary>
  private static System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> swigDirectorMethods = new System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle>();

  /// <summary>
  /// Declares the two attribute types used on the callback and the delegate. The callback attribute
  /// stores the delegate type in a private field and adds no behavior.
  /// </summary>
  public class ObjCRuntime
  {
      public class MonoPInvokeCallbackAttribute : Attribute
      {
          private Type type;
          public MonoPInvokeCallbackAttribute(Type t)
          {
              type = t;
          }
      }

      public class MonoNativeFunctionWrapperAttribute : Attribute
      {
          public MonoNativeFunctionWrapperAttribute()
          {
          }
      }
  }

  /// <summary>
  /// The first argument is the native object address used as the table key, and the second is the
  /// native event pointer.
  /// </summary>
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate void SwigDelegateIStreamingStateChangedListenerProxy_0(global::System.IntPtr intPtr, global::System.IntPtr arg0);
}

}
