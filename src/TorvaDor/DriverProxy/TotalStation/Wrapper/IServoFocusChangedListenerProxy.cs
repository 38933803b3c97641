/*
 * Wraps a native servo focus listener so managed code can call it, and so a subclass that
 * overrides servoFocusChanged can receive its callbacks. The public constructor creates a native
 * object that this wrapper owns and then connects the director. Connecting takes a weak GCHandle,
 * stores it in a static dictionary keyed by the native pointer, and gives the native side the
 * static delegate. When native code calls back, the static dispatcher looks up the handle and
 * forwards a non-owning event wrapper to the override. Dispose, also reached from the finalizer,
 * removes the dictionary entry before deleting the native object and then zeroes the pointer, so
 * later calls do nothing.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using CalibrationBridge;

public class IServoFocusChangedListenerProxy : IDisposable {
  /// <summary>
  /// Native address of the listener; HandleRef keeps this wrapper reachable during each P/Invoke
  /// call. It becomes zero after Dispose, which is how repeated disposal is detected.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; the internal constructor can wrap a
  /// borrowed pointer with false.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so the static dictionary never keeps the wrapper alive; its Target reads null once the
  /// wrapper is collected.
  /// </summary>
  private GCHandle swigGCHandle;

  /// <summary>
  /// This path does not connect the director, so wrappers built here never receive callbacks.
  /// </summary>
  internal IServoFocusChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef toHandleRef(IServoFocusChangedListenerProxy obj) {
    // A null wrapper is passed to native code as a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IServoFocusChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serialises concurrent Dispose calls so the native delete runs at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Non-owning wrappers only drop the pointer and leave the native object alive.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Removing the director entry before the delete stops later callbacks for this handle
          // from finding a collected target.
          SwigDirectorDisconnect();
          NativeBindings.delete_IServoFocusChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once the native side is released, the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality is by native address: two wrappers around the same native listener compare equal.
    if (obj is IServoFocusChangedListenerProxy)
      equal = (((IServoFocusChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // The cast keeps only the low 32 bits of a 64-bit address; equal pointers still give equal
    // hashes.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void servoFocusChanged(ServoFocusChangedEventProxy arg0) {
    // The native layer records exceptions instead of throwing across the boundary, so each call
    // checks and rethrows afterwards.
    NativeBindings.IServoFocusChangedListenerProxy_servoFocusChanged(swigCPtr, ServoFocusChangedEventProxy.getCPtr(arg0));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Held in a static field so the delegate outlives every instance while native code keeps its
  /// function pointer.
  /// </summary>
  private static SwigDelegateIServoFocusChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIServoFocusChangedListenerProxy_0(SwigDirectorservoFocusChanged);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ServoFocusChangedEventProxy) };
  /// <summary>
  /// Shared by all instances and guarded by locking the dictionary itself.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();

  public IServoFocusChangedListenerProxy() : this(NativeBindings.new_IServoFocusChangedListenerProxy(), true) {
    // The native object already exists at this point; the director is connected only if
    // construction reported no error.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only a subclass that overrides servoFocusChanged is registered and given the callback;
    // otherwise native code keeps its own handling.
    bool overridden = SwigIsOverriddenMethod("servoFocusChanged", swigMethodTypes0);
    if (overridden) {
      lock(swigDirectorInstances) {
        swigDirectorInstances.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // Passing null leaves the native listener without a managed callback.
    NativeBindings.IServoFocusChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDirectorInstances) {
      swigDirectorInstances.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Finds the most derived servoFocusChanged with the exact parameter types and reports whether it
  /// belongs to a subclass of this type.
  /// </summary>
  private bool SwigIsOverriddenMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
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
    // Without an override, GetMethods returns the base's own method, and IsSubclassOf is false
    // because a type is not a subclass of itself.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(IServoFocusChangedListenerProxy));
  }

  /// <summary>
  /// These attributes are the nested ObjCRuntime types declared below, which only record the
  /// delegate type.
  /// </summary>
  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIServoFocusChangedListenerProxy_0))]
  private static void SwigDirectorservoFocusChanged(IntPtr intPtr, IntPtr arg0) {
    // The override runs while this lock is held, so connecting or disposing any listener of this
    // type waits until the callback returns.
    lock (swigDirectorInstances) {
      // The indexer needs an entry for this pointer; entries and the delegate are both given only
      // to overriding instances.
      GCHandle gch = swigDirectorInstances[intPtr];
      IServoFocusChangedListenerProxy target = (IServoFocusChangedListenerProxy)gch.Target;
      // Null here means the wrapper was collected, and the callback is dropped.
      if (target != null)
        target.servoFocusChanged(new ServoFocusChangedEventProxy(arg0, false));
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateIServoFocusChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  /// <summary>
  /// Holds the two attribute types used above; they store the delegate type and nothing else.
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
