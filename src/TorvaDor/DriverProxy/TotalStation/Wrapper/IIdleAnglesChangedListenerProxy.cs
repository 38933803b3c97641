using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  public class IIdleAnglesChangedListenerProxy : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private GCHandle swigGCHandle;

    /// <summary>
    /// Does not connect the callback path, so objects built this way only forward calls to native
    /// code.
    /// </summary>
    internal IIdleAnglesChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetNativeHandle(IIdleAnglesChangedListenerProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IIdleAnglesChangedListenerProxy() {
      Dispose();
    }

    /// <summary>
    /// Disconnects only when this instance owns the native object, removing the map entry while
    /// swigCPtr still holds the live address; the handle is then zeroed, so later calls do nothing.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            SwigDirectorDisconnect();
            NativeBindings.CSharp_delete_IIdleAnglesChangedListenerProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IIdleAnglesChangedListenerProxy)
        equal = (((IIdleAnglesChangedListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
    }

    public override int GetHashCode() {
      return (int)this.swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    /// Calling this directly, or through base from an override, goes to the native implementation
    /// rather than to any managed override.
    /// </summary>
    public virtual void onIdleAnglesChanged(IdleAnglesChangedEventProxy idleAnglesChangedEvent) {
      NativeBindings.CSharp_IIdleAnglesChangedListenerProxy_onIdleAnglesChanged(swigCPtr, IdleAnglesChangedEventProxy.getIdleAnglesHandleRef(idleAnglesChangedEvent));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public IIdleAnglesChangedListenerProxy() : this(NativeBindings.CSharp_new_IIdleAnglesChangedListenerProxy(), true) {
      // The exception check runs before SwigDirectorConnect, so a failed native construction
      // throws before anything is registered in cPtrMap.
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      SwigDirectorConnect();
    }

    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate void SwigDelegateIIdleAnglesChangedListenerProxy_0(IntPtr intPtr, IntPtr idleAnglesChangedEvent);

    private void SwigDirectorConnect() {
      // The weak handle lets the listener be collected while it is in cPtrMap; Add throws if
      // another object is already registered under the same address.
      swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
      bool overridden = swigIsMethodOverridden("onIdleAnglesChanged", swigMethodTypes0);
      if (overridden) {
        lock (cPtrMap) {
          cPtrMap.Add(swigCPtr.Handle, swigGCHandle);
        }
      }
      NativeBindings.CSharp_IIdleAnglesChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
    }

    private void SwigDirectorDisconnect() {
      lock (cPtrMap) {
        cPtrMap.Remove(swigCPtr.Handle);
      }
    }

    private bool swigIsMethodOverridden(string methodName, Type[] paramTypes) {
      // These flags include inherited public and non-public instance methods; the first one with
      // this name whose parameter types match paramTypes exactly, in order, is taken.
      var method = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic |  System.Reflection.BindingFlags.Instance);
      System.Reflection.MethodInfo methodInfo = null;
      for (int i = 0; i < method.Length; i++) {
        if (method[i].Name == methodName) {
          var parameters = method[i].GetParameters();
          if (parameters != null)
            if (parameters.Length == paramTypes.Length){
              var foundParamType = true;
              for (int j = 0; j < parameters.Length; j++) {
                if (parameters [j].ParameterType != paramTypes [j]) {
                  foundParamType = false;
                  break;
                }
              }
              if (foundParamType) {
                methodInfo = method[i];
                break;
              }
            }
        }
      }

      // Only a match declared in a subclass passes; the declaration in this class itself does
      // not count.
      return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IIdleAnglesChangedListenerProxy));
    }

    /// <summary>
    /// Kept in a static field so the delegate handed to native code stays reachable for the life of
    /// the type.
    /// </summary>
    private static SwigDelegateIIdleAnglesChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIIdleAnglesChangedListenerProxy_0(SwigDirectorIdleAnglesChanged);

    private static Type[] swigMethodTypes0 = new Type[] { typeof(IdleAnglesChangedEventProxy) };

    [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIIdleAnglesChangedListenerProxy_0))]
    private static void SwigDirectorIdleAnglesChanged(IntPtr cPtr, IntPtr idleAnglesChangedEvent) {
      // Lookup shares the lock used for registration and removal; if the weak target was
      // collected, Target is null and the event is dropped. The event proxy is built with false,
      // so it does not own the native event.
      lock (cPtrMap) {
        GCHandle gch = cPtrMap[cPtr];
        IIdleAnglesChangedListenerProxy target = (IIdleAnglesChangedListenerProxy)gch.Target;
        if (target != null)
          target.onIdleAnglesChanged(new IdleAnglesChangedEventProxy(idleAnglesChangedEvent, false));
      }
    }

    private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> cPtrMap = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
    public class ObjCRuntime
    {
      public ObjCRuntime()
      {
      }

      public class MonoPInvokeCallbackAttribute : global::System.Attribute
      {
        private global::System.Type type;
        public MonoPInvokeCallbackAttribute(global::System.Type t)
        {
          type = t;
        }
      }

      public class MonoNativeFunctionWrapperAttribute : global::System.Attribute
      {
        public MonoNativeFunctionWrapperAttribute()
        {
        }
      }

    }

  }
}
