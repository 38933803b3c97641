/*
 * Wraps a native servo focus state listener, letting managed code call servoFocusStateChanged and
 * letting a subclass override receive native callbacks. The public constructor creates an owned
 * native object and connects the director. The native side is always given the static delegate,
 * but a weak handle is stored in the static dictionary only when a subclass overrides
 * servoFocusStateChanged. A callback looks up that handle and forwards the event to the override,
 * or returns quietly when no live entry exists. Dispose removes the entry before deleting the
 * native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using CalibrationBridge;

public class IServoFocusStateChangedListenerProxy : IDisposable {
  /// <summary>
  /// Native address of the listener, zero after Dispose; HandleRef keeps the wrapper reachable
  /// during native calls.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper is responsible for deleting the native object.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so registration in the dictionary does not keep the wrapper alive.
  /// </summary>
  private GCHandle swigGCHandle;

  internal IServoFocusStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef toHandleRef(IServoFocusStateChangedListenerProxy obj) {
    // A null wrapper reaches native code as a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IServoFocusStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serialises concurrent Dispose calls so the native delete happens at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The entry goes before the delete, so a callback arriving afterwards finds no target.
          SwigDirectorDisconnect();
          NativeBindings.delete_IServoFocusStateChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IServoFocusStateChangedListenerProxy)
      equal = (((IServoFocusStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address survive the cast.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void servoFocusStateChanged(ServoFocusStateChangedEventProxy arg0) {
    NativeBindings.IServoFocusStateChangedListenerProxy_servoFocusStateChanged(swigCPtr, ServoFocusStateChangedEventProxy.getCPtr(arg0));
    // Native errors are queued rather than thrown across the boundary, so they are rethrown here.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Static, so the delegate stays alive while native code holds its function pointer.
  /// </summary>
  private static SwigDelegateIServoFocusStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIServoFocusStateChangedListenerProxy_0(SwigDirectorservoFocusStateChanged);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ServoFocusStateChangedEventProxy) };
  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();

  public IServoFocusStateChangedListenerProxy() : this(NativeBindings.new_IServoFocusStateChangedListenerProxy(), true) {
    // The native object exists before this check; the director is connected only when no error was
    // reported.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigIsOverriddenMethod("servoFocusStateChanged", swigMethodTypes0)) {
      lock(swigDirectorInstances) {
        swigDirectorInstances.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // Unlike the registration above, the delegate is passed whether or not the method is
    // overridden.
    NativeBindings.IServoFocusStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDirectorInstances) {
      swigDirectorInstances.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigIsOverriddenMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    // GetMethods lists only the most derived override of a virtual method, so the first name and
    // parameter match is the one that runs.
    System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
    for (int i = 0; i < methods.Length; ++i) {
      if (methods[i].Name == methodName) {
        System.Reflection.ParameterInfo[] methodParameters = methods[i].GetParameters();
        if (methodParameters != null && methodParameters.Length == methodTypes.Length) {
          bool sameMethod = true;
          for (int j = 0; j < methodParameters.Length && sameMethod; ++j)
            if (methodParameters[j].ParameterType != methodTypes[j])
              sameMethod = false;
          if (sameMethod) {
            methodInfo = methods[i];
            break;
          }
        }
      }
    }
    // When nothing overrides it, the match is declared on this base type itself, which is not its
    // own subclass, so the result is false.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(IServoFocusStateChangedListenerProxy));
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIServoFocusStateChangedListenerProxy_0))]
  private static void SwigDirectorservoFocusStateChanged(IntPtr intPtr, IntPtr arg0) {
    lock (swigDirectorInstances) {
      GCHandle gch;
      // TryGetValue covers the case where the delegate fires for an instance that was never
      // registered or has already been disposed; a collected wrapper also yields null.
      IServoFocusStateChangedListenerProxy target = swigDirectorInstances.TryGetValue(intPtr, out gch) ? (IServoFocusStateChangedListenerProxy)gch.Target : null;
      if (target != null)
        target.servoFocusStateChanged(new ServoFocusStateChangedEventProxy(arg0, false));
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateIServoFocusStateChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  /// <summary>
  /// Local attribute types used only as markers on the callback and delegate.
  /// </summary>
  public class ObjCRuntime
  {
    public ObjCRuntime () {}

    public class MonoPInvokeCallbackAttribute : Attribute
    {
      private Type type;

      public MonoPInvokeCallbackAttribute (Type t)
      {
        type = t;
      }
    }

    public class MonoNativeFunctionWrapperAttribute : Attribute
    {
      public MonoNativeFunctionWrapperAttribute ()
      {
      }
    }
  }

}

}
