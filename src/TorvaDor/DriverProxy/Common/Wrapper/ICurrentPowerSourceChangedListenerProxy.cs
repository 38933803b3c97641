/*
 * Wraps a native listener for power-source changes so that a .NET subclass can receive its events.
 * Constructing with no arguments creates an owned native object, then connects a callback only
 * when reflection finds an override of onCurrentPowerSourceChanged in a subclass. Native events
 * arrive at a static method, which looks up the wrapper by native pointer in a shared table of
 * weak handles, wraps the event pointer, and calls the override. Dispose unregisters the wrapper
 * and deletes the native object only when it owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ICurrentPowerSourceChangedListenerProxy : global::System.IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call; the handle is set
  /// to zero once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// This decides whether Dispose deletes the native object; wrappers built from an existing
  /// pointer with false never delete it.
  /// </summary>
  protected bool swigCMemOwn;
  private GCHandle swigDelegateHandle;

  public ICurrentPowerSourceChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICurrentPowerSourceChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICurrentPowerSourceChangedListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// The method is idempotent: after the first pass the handle is zero, so only SuppressFinalize
  /// runs again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SwigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_ICurrentPowerSourceChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ICurrentPowerSourceChangedListenerProxy)
        equal = (((ICurrentPowerSourceChangedListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits survive, so 0x200000004 hashes to 4.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onCurrentPowerSourceChanged(PowerSourceEventProxy powerSourceEvent) {
    // Native code receives the event wrapper's native handle, not the managed object.
    TorvaDorCommonPINVOKE.ICurrentPowerSourceChangedListenerProxy_onCurrentPowerSourceChanged(swigCPtr, PowerSourceEventProxy.getCPtr(powerSourceEvent));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICurrentPowerSourceChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICurrentPowerSourceChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      // Director setup needs the native pointer that the chained constructor has just stored.
      SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle lets the wrapper be collected even while it is registered.
    swigDelegateHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Without an override there is no registry entry and native code gets no callback.
    bool overridden = SwigDerivedClassHasMethod("onCurrentPowerSourceChanged", swigMethodTypes0);
    if (overridden)
      lock (swigDelegateHandles) {
        // Dictionary.Add throws if this native pointer is already a key.
        swigDelegateHandles.Add(swigCPtr.Handle, swigDelegateHandle);
      }
    TorvaDorCommonPINVOKE.ICurrentPowerSourceChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDelegateHandles) {
      swigDelegateHandles.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The scan takes public and non-public instance methods, inherited ones included.
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public |
	    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

    System.Reflection.MethodInfo methodInfoGeneric = null;
    for (int i = 0; i < methods.Length; ++i)
      if (methods[i].Name == methodName)
      {
        System.Reflection.ParameterInfo[] parameters = methods[i].GetParameters();

        if (parameters != null && parameters.Length == methodTypes.Length)
        {
          bool parameterTypesMatch = true;

          for (int j = 0; j < parameters.Length; j++)
            if (parameters[j].ParameterType != methodTypes[j])
            {
              parameterTypesMatch = false;
              break;
            }

          if (parameterTypesMatch)
          {
            // The first method with this name and exactly these parameter types wins.
            methodInfoGeneric = methods[i];
            break;
          }
        }
      }

    // Only a method declared in a subclass counts, because IsSubclassOf is false for this class
    // itself.
    return (methodInfoGeneric != null) &&
      methodInfoGeneric.DeclaringType.IsSubclassOf(typeof(ICurrentPowerSourceChangedListenerProxy));
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateICurrentPowerSourceChangedListenerProxy_0(IntPtr intPtr, IntPtr powerSourceEvent);

  [ObjCRuntime.MonoPInvokeCallback (typeof(SwigDelegateICurrentPowerSourceChangedListenerProxy_0))]
  private static void SwigDirectorCurrentPowerSourceChanged(IntPtr intPtr, IntPtr powerSourceEvent) {
    ICurrentPowerSourceChangedListenerProxy obj = null;
    lock (swigDelegateHandles) {
      GCHandle gch = swigDelegateHandles[intPtr];
      obj = (ICurrentPowerSourceChangedListenerProxy)gch.Target;
      // A new PowerSourceEventProxy wraps the raw event pointer, with false as its second
      // argument, before the virtual handler runs; a collected wrapper is skipped.
      if (obj != null) obj.onCurrentPowerSourceChanged(new PowerSourceEventProxy(powerSourceEvent, false));
    }
  }
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : System.Attribute {
      private System.Type callbackType;
      public MonoPInvokeCallbackAttribute (System.Type t) { callbackType = t; }
    }
    public class MonoNativeFunctionWrapperAttribute : System.Attribute {}
  }


  /// <summary>
  /// This static field keeps the callback delegate reachable for native code.
  /// </summary>
  private static SwigDelegateICurrentPowerSourceChangedListenerProxy_0 swigDelegate0 = new SwigDelegateICurrentPowerSourceChangedListenerProxy_0(SwigDirectorCurrentPowerSourceChanged);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(PowerSourceEventProxy) };
  private static Dictionary<IntPtr, GCHandle> swigDelegateHandles = new Dictionary<IntPtr, GCHandle>();
}

}
